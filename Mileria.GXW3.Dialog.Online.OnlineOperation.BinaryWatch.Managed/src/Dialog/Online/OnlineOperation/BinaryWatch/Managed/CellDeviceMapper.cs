/*
 * Maps a binary-watch grid onto label memory. Each label in LabelInfoList takes a block of rows,
 * stacked in list order, and DisplayType sets how many bits each cell shows and how many columns
 * make up a row. CellBits, CellWords, ColCount, LineBits and LineWords are all worked out again on
 * each read from DisplayType. The other members build on them. CnvToRowLabelInfo and
 * CnvToColLabelInfo turn a row and column into a label and a word/bit address.
 * CnvCellLabelToRowIndex and CnvCellLabelToColIndex go the other way, and
 * CheckMemoryColInvalidCell tests whether an address falls inside its label. The class also gives
 * the number format, the NaN symbol and the column width for numeric cells.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Globalization;
using System.Drawing;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// CellDeviceMapper
    /// </summary>
    public class CellDeviceMapper
    {
        /// <summary>
        /// OffsetPoint
        /// </summary>
        public Point OffsetPoint { get; set; }

        /// <summary>
        /// DisplayType
        /// </summary>
        public DisplayTypeBinaryData DisplayType { get; set; }

        /// <summary>
        /// Cellのビット数
        /// </summary>
        public int CellBits
        {
            // Any DispType or DataType not listed gives 0. This makes CellWords 0, and ColCount
            // then falls into its divide-by-zero catch and returns 0.
            get
            {
                int cellBits = 0;
                if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
                {
                    cellBits = 1;
                }
                else if (DisplayTypeBinaryData.SBIT == DisplayType.DispType)
                {
                    cellBits = 1;
                }
                else if (DisplayTypeBinaryData.BIT4 == DisplayType.DispType)
                {
                    cellBits = 4;
                }
                else if (DisplayTypeBinaryData.DATATYPE == DisplayType.DispType)
                {
                    if (DisplayType.DataType == DisplayTypeBinaryData.INT16)
                    {
                        cellBits = 16;
                    }
                    else if (DisplayTypeBinaryData.UINT16 == DisplayType.DataType)
                    {
                        cellBits = 16;
                    }
                    else if (DisplayTypeBinaryData.INT32 == DisplayType.DataType ||
                             DisplayTypeBinaryData.UINT32 == DisplayType.DataType ||
                             DisplayTypeBinaryData.FLOAT == DisplayType.DataType)
                    {
                        cellBits = 32;
                    }
                    else if (DisplayTypeBinaryData.INT64 == DisplayType.DataType ||
                             DisplayTypeBinaryData.UINT64 == DisplayType.DataType ||
                             DisplayTypeBinaryData.DOUBLE == DisplayType.DataType)
                    {
                        cellBits = 64;
                    }
                }

                return cellBits;
            }
        }

        /// <summary>
        /// Cellのワード数
        /// </summary>
        public int CellWords
        {
            get
            {
                // Rounded up to whole 16-bit words: 1 for bits, groups of four and 16-bit types, 2
                // for 32-bit types and 4 for 64-bit types.
                return (int)Math.Ceiling((double)CellBits / BitsOfWord);
            }
        }

        /// <summary>
        /// Lineのビット数
        /// </summary>
        public int LineBits
        {
            get
            {
                if (DisplayTypeBinaryData.BIT4 == DisplayType.DispType)
                {
                    // A BIT4 row has 10 columns, but 2 of them hold no bits, so a row covers 4 ×
                    // (10 − 2) = 32 bits.
                    return CellBits * (ColCount - LineWords_DispTypeBits);
                }
                // For example, SBIT gives 1 × 16 = 16 bits and INT32 gives 32 × 2 = 64 bits.
                return CellBits * ColCount;
            }
        }

        /// <summary>
        /// Lineのワード数
        /// </summary>
        public int LineWords
        {
            get
            {
                // Rounded up. SBIT gives 1 word, BIT4 gives 2 and INT32 gives 4.
                return (int)(Math.Ceiling((double)LineBits / BitsOfWord));
            }
        }

        /// <summary>
        /// Cellの列数
        /// </summary>
        public virtual int ColCount
        {
            get
            {
                int colCount = 0;
                // BIT shows one bit per row, SBIT shows a 16-bit word, one bit per column, and
                // BIT4 uses 10 columns.
                if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
                {
                    colCount = 1;
                }
                else if (DisplayTypeBinaryData.SBIT == DisplayType.DispType)
                {
                    colCount = 16;
                }
                else if (DisplayTypeBinaryData.BIT4 == DisplayType.DispType)
                {
                    colCount = 10;
                }
                else if (DisplayTypeBinaryData.DATATYPE == DisplayType.DispType)
                {
                    try
                    {
                        // When neither Points bit forces a single column, 4 / CellWords gives 4, 2
                        // or 1 columns, so that a row spans four words. Points bit 0x0100 takes
                        // priority over bit 0x0001.
                        if (4 < CellWords)
                        {
                            colCount = 1;
                        }
                        else if (0 != (DisplayType.Points & 0x0100))
                        {
                            colCount = 4 / CellWords;
                        }
                        else if (0 != (DisplayType.Points & 0x0001))
                        {
                            colCount = 1;
                        }
                        else
                        {
                            colCount = 4 / CellWords;
                        }
                    }
                    catch (DivideByZeroException)
                    {
                        // An unknown data type makes CellWords 0, and the integer division above
                        // throws.
                        colCount = 0;
                    }
                }

                return colCount;
            }
        }

        /// <summary>
        /// LabelInfoList
        /// </summary>
        public List<LabelInfo> LabelInfoList { get; set; }

        /// <summary>
        /// DataType の Words
        /// </summary>
        public int DataTypeWords
        {
            get
            {
                // Depends only on DataType, not on DispType. An unknown type gives 0.
                int dataTypeWords = 0;
                if (DisplayType.DataType == DisplayTypeBinaryData.INT16 || DisplayTypeBinaryData.UINT16 == DisplayType.DataType)
                {
                    dataTypeWords = 1;
                }
                else if (DisplayTypeBinaryData.INT32 == DisplayType.DataType || DisplayTypeBinaryData.UINT32 == DisplayType.DataType)
                {
                    dataTypeWords = 2;
                }
                else if (DisplayTypeBinaryData.INT64 == DisplayType.DataType || DisplayTypeBinaryData.UINT64 == DisplayType.DataType)
                {
                    dataTypeWords = 4;
                }
                else if (DisplayTypeBinaryData.FLOAT == DisplayType.DataType)
                {
                    dataTypeWords = 2;
                }
                else if (DisplayTypeBinaryData.DOUBLE == DisplayType.DataType)
                {
                    dataTypeWords = 4;
                }
                return dataTypeWords;
            }
        }

        /// <summary>
        /// Lineのビット数(DispType値による)
        /// </summary>
        public readonly int LineBits_DispTypeBits = 32;

        /// <summary>
        /// Lineのワード数(DispType値による)
        /// </summary>
        public readonly int LineWords_DispTypeBits = 2;

        /// <summary>
        /// 1ワードのビット数
        /// </summary>
        public readonly uint BitsOfWord = 16;

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public CellDeviceMapper()
        {
            DisplayType = new DisplayTypeBinaryData();
            LabelInfoList = new List<LabelInfo>();
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="displayType">表示デバイスデータ</param>
        /// <param name="src">複製用マッパー</param>
        public CellDeviceMapper(DisplayTypeBinaryData displayType, CellDeviceMapper src = null)
        {
            // The mapper gets a new DisplayTypeBinaryData built from the argument rather than the
            // argument itself. A null argument gets a default one.
            if (null != displayType)
            {
                DisplayType = new DisplayTypeBinaryData(displayType);
            }
            else
            {
                DisplayType = new DisplayTypeBinaryData();
            }
            if (null != src)
            {
                // The list reference is shared with src, so adding or removing labels through
                // either mapper changes both.
                LabelInfoList = src.LabelInfoList;
            }
            else
            {
                LabelInfoList = new List<LabelInfo>();
            }
        }

        /// <summary>
        /// Gridの行数を取得
        /// </summary>
        /// <returns>Gridの行数</returns>
        public virtual int GetRowCount()
        {
            // 切り上げ
            UInt64 rowCount = 0;
            // Sums the rows of every label. Each label's bit count is divided by LineBits and
            // rounded up on its own, so in SBIT two 20-bit labels take 2 + 2 = 4 rows, not 3.
            UInt32 wkBitCount = 0;

            try
            {
                foreach (LabelInfo labelInfo in LabelInfoList)
                {
                    if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
                    {
                        // In BIT mode, a label that is not a bit index takes exactly one row,
                        // whatever its BitCount.
                        if (labelInfo.IsBitIndex)
                        {
                            wkBitCount += (UInt32)labelInfo.BitCount;
                        }
                        else
                        {
                            wkBitCount++;
                        }
                    }
                    else
                    {
                        wkBitCount += (UInt32)labelInfo.BitCount;
                    }
                    rowCount += (UInt64)Math.Ceiling((double)wkBitCount / LineBits);
                    wkBitCount = 0;
                }

                // Kept below int.MaxValue so that the cast to int below cannot turn negative.
                if (0x7fffffff < rowCount)
                {
                    rowCount = 0x7ffffffe;
                }
            }
            catch (DivideByZeroException)
            {
                rowCount = 0;
            }
            return (int)rowCount;
        }

        /// <summary>
        /// Cellに表示する文字列の最大長を取得します
        /// </summary>
        /// <returns>最大長</returns>
        public int GetMemoryCellMaxLength()
        {
            // このメソッドで返却した文字数が列幅になる。
            int maxLength = 0;
            // The returned count is a width in characters. BIT4 needs 4 to show "1011"-style
            // groups.
            if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
            {
                maxLength = 1;
            }
            else if (DisplayTypeBinaryData.SBIT == DisplayType.DispType)
            {
                maxLength = 1;
            }
            else if (DisplayTypeBinaryData.BIT4 == DisplayType.DispType)
            {
                maxLength = 4;
            }
            else if (DisplayTypeBinaryData.DATATYPE == DisplayType.DispType)
            {
                maxLength = GetNumberCellMaxLength();
            }

            return maxLength;
        }

        /// <summary>
        /// 数値デバイスデータセルの最大長を取得
        /// </summary>
        /// <returns>数値デバイスデータセルの最大長</returns>
        public int GetNumberCellMaxLength()
        {
            int maxLength = 0;

            // The decimal widths leave room for a minus sign: 6 fits -32768, 11 fits -2147483648,
            // and 20 fits both -9223372036854775808 and 18446744073709551615.
            if (DisplayType.DataType == DisplayTypeBinaryData.INT16 || DisplayTypeBinaryData.UINT16 == DisplayType.DataType)
            {
                if (DisplayType.HexType == DisplayTypeBinaryData.DECIMAL)
                {
                    // 65535
                    maxLength = 6;
                }
                else
                {
                    // 0xFFFF
                    maxLength = 4;
                }
            }
            else if (DisplayTypeBinaryData.INT32 == DisplayType.DataType ||
                     DisplayTypeBinaryData.UINT32 == DisplayType.DataType)
            {
                if (DisplayType.HexType == DisplayTypeBinaryData.DECIMAL)
                {
                    // 4294967295
                    maxLength = 11;
                }
                else
                {
                    // 0xFFFFFFFF
                    maxLength = 8;
                }
            }
            else if (DisplayTypeBinaryData.INT64 == DisplayType.DataType ||
                     DisplayTypeBinaryData.UINT64 == DisplayType.DataType)
            {
                if (DisplayType.HexType == DisplayTypeBinaryData.DECIMAL)
                {
                    // 18446744073709551615
                    maxLength = 20;
                }
                else
                {
                    // 0xFFFFFFFFFFFFFFFF
                    maxLength = 16;
                }
            }

            // FLOAT and DOUBLE match no branch here and return 0.
            return maxLength;
        }

        /// <summary>
        /// 数値デバイスデータのデータ表示形式を取得
        /// </summary>
        public string Format
        {
            get
            {
                // "G" applies to decimal integers. HEXADECIMAL pads with zeros to the full width
                // of the type, for example 2 as "00000002" for 32-bit types.
                string format = "G";
                if (DisplayTypeBinaryData.HEXADECIMAL == DisplayType.HexType)
                {
                    if (DisplayType.DataType == DisplayTypeBinaryData.INT16 || DisplayTypeBinaryData.UINT16 == DisplayType.DataType)
                    {
                        format = "X4";
                    }
                    else if (DisplayTypeBinaryData.INT32 == DisplayType.DataType || DisplayTypeBinaryData.UINT32 == DisplayType.DataType)
                    {
                        format = "X8";
                    }
                    else if (DisplayTypeBinaryData.INT64 == DisplayType.DataType || DisplayTypeBinaryData.UINT64 == DisplayType.DataType)
                    {
                        format = "X16";
                    }
                }

                // This check comes after the hex check, so float and double always use exponent
                // format, whatever HexType is.
                if (DisplayTypeBinaryData.FLOAT == DisplayType.DataType)
                {
                    format = "e6";
                }
                else if (DisplayTypeBinaryData.DOUBLE == DisplayType.DataType)
                {
                    // ⇒％e15にした場合、数値デバイスデータのマーク⇒ロングタイマカウンタクラスを
                    // 変更した際にテキストのセルでSFT無し左シフトした表示がおかしくなった。
                    format = "E14";
                }

                return format;
            }
        }

        /// <summary>
        /// 小数型の数値表示形式を取得
        /// </summary>
        public System.Globalization.NumberFormatInfo NumberFormat
        {
            get
            {
                // Integer types get null, which ToString treats as the current culture.
                System.Globalization.NumberFormatInfo numberFormatInfo = null;
                if (DisplayTypeBinaryData.FLOAT == DisplayType.DataType || DisplayTypeBinaryData.DOUBLE == DisplayType.DataType)
                {
                    numberFormatInfo = Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo.Clone() as NumberFormatInfo;
                    // NaN and both infinities become '#' repeated to the width of zero in Format,
                    // for example 13 for "0.000000e+000" under "e6" with a one-character decimal
                    // separator. The cell keeps the same width as a normal value.
                    numberFormatInfo.NaNSymbol = string.Empty.PadLeft(0.ToString(this.Format).Length, '#');
                    numberFormatInfo.NegativeInfinitySymbol = numberFormatInfo.NaNSymbol;
                    numberFormatInfo.PositiveInfinitySymbol = numberFormatInfo.NaNSymbol;
                }

                return numberFormatInfo;
            }
        }

        /// <summary>
        /// cellLabelInfoを作成します
        /// </summary>
        /// <param name="rowIndex">row位置</param>
        /// <param name="colIndex">col位置</param>
        /// <returns>作成したcellLabelInfo</returns>
        public CellLabelInfo CreateCellLabelInfo(int rowIndex, int colIndex)
        {
            // Returns null when the row lies past the last label or the column cannot be mapped.
            CellLabelInfo cellLabelInfo = null;
            LabelInfo targetLabelInfo = null;
            int labelLineNumber = 0;
            int wordIndex = 0;
            int bitIndex = 0;

            // The column is converted only when the row maps to a label.
            if (CnvToRowLabelInfo(rowIndex, ref targetLabelInfo, ref labelLineNumber) &&
                CnvToColLabelInfo(colIndex, ref wordIndex, ref bitIndex))
            {
                cellLabelInfo = ConvertCellLabelInfo(targetLabelInfo, wordIndex, bitIndex, labelLineNumber);
            }

            return cellLabelInfo;
        }

        /// <summary>
        /// 変換対象のCellLabelInfoにlabelLineNumberを含めて変換する
        /// </summary>
        /// <param name="labelInfo">変換対象のlabelInfo</param>
        /// <param name="wordIndex">word index</param>
        /// <param name="bitIndex">bit index</param>
        /// <param name="labelLineNumber">行番地</param>
        /// <returns>変換結果</returns>
        public CellLabelInfo ConvertCellLabelInfo(LabelInfo labelInfo, int wordIndex, int bitIndex, int labelLineNumber)
        {
            // Never returns null. A null labelInfo gives an empty CellLabelInfo.
            CellLabelInfo cellLabelInfo = new CellLabelInfo();
            if (labelInfo != null)
            {
                if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
                {
                    // Bitは、bit index
                    bitIndex = labelLineNumber;
                }
                else
                {
                    // Bit以外は、word index
                    wordIndex += labelLineNumber * LineWords;
                }

                // create cellLabelInfo
                cellLabelInfo.LabelName = labelInfo.LabelName;
                cellLabelInfo.WordNumber = (uint)wordIndex;
                cellLabelInfo.BitNumber = (uint)bitIndex;
                cellLabelInfo.LabelLineNumber = (uint)labelLineNumber;
            }
            return cellLabelInfo;
        }

        /// <summary>
        /// row位置から対象のLabelInfoを取得する
        /// </summary>
        /// <param name="rowIndex">row位置</param>
        /// <param name="labelInfo">対象のlabelInfo(out)</param>
        /// <param name="labelLineNumber">行番地（out）</param>
        /// <returns>true：正常、false：異常</returns>
        public virtual bool CnvToRowLabelInfo(int rowIndex, ref LabelInfo labelInfo, ref int labelLineNumber)
        {
            bool result = false;
            int wkRowIndex = 0;
            labelLineNumber = 0;

            wkRowIndex = rowIndex;
            wkRowIndex++;

            try
            {
                foreach (LabelInfo targetLabelInfo in LabelInfoList)
                {
                    int labelLineCount = 0;
                    if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
                    {
                        if (targetLabelInfo.IsBitIndex)
                        {
                            labelLineCount = (int)Math.Ceiling((double)targetLabelInfo.BitCount / LineBits);
                        }
                        else
                        {
                            labelLineCount = 1;
                        }
                    }
                    else
                    {
                        labelLineCount = (int)Math.Ceiling((double)targetLabelInfo.BitCount / LineBits);
                    }

                    // A label with 0 rows is always skipped. A row past every label leaves result
                    // false.
                    if (wkRowIndex > labelLineCount)
                    {
                        wkRowIndex -= labelLineCount;
                    }
                    else
                    {
                        labelLineNumber = wkRowIndex - 1;
                        labelInfo = targetLabelInfo;
                        result = true;
                        break;
                    }
                }
            }
            catch (DivideByZeroException)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// col位置からword位置とbit位置を取得する
        /// </summary>
        /// <param name="colIndex">col位置</param>
        /// <param name="wordIndex">word位置(out)</param>
        /// <param name="bitIndex">bit位置(out)</param>
        /// <returns>取得結果</returns>
        protected virtual bool CnvToColLabelInfo(int colIndex, ref int wordIndex, ref int bitIndex)
        {
            // 戻り値
            bool result = true;
            wordIndex = 0;
            bitIndex = 0;

            // A column outside 0..ColCount−1 is replaced by the first data column of the row.
            if (0 > colIndex || ColCount <= colIndex)
            {
                colIndex = GetFirstLabelColInLine();
            }
            if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
            {
                bitIndex = 0;
                wordIndex = 0;
            }
            else if (DisplayTypeBinaryData.SBIT == DisplayType.DispType)
            {
                // LSB puts bit 0 in column 0. MSB puts bit 15 in column 0.
                if (DisplayType.BitOrderType == DisplayTypeBinaryData.LSB)
                {
                    // LSB
                    bitIndex = colIndex;
                }
                else
                {
                    // MSB
                    bitIndex = ColCount - colIndex - 1;
                }
            }
            else if (DisplayTypeBinaryData.BIT4 == DisplayType.DispType)
            {
                // BIT4 has separator columns, so it needs its own mapping.
                result = this.CnvToColLabelInfoBits(colIndex, ref wordIndex, ref bitIndex);
            }
            else if (DisplayTypeBinaryData.DATATYPE == DisplayType.DispType)
            {
                // Each column covers CellWords words. For INT32 (2 columns, 4 words), LSB column 1
                // is word 2, while MSB column 0 is word 2 and MSB column 1 is word 0.
                if (DisplayType.BitOrderType == DisplayTypeBinaryData.LSB)
                {
                    // LSB
                    wordIndex = colIndex * CellWords;
                }
                else
                {
                    // MSB
                    wordIndex = LineWords - colIndex * CellWords - CellWords;
                }
            }
            else
            {
                // 該当Miscデータバイナリデータ[DispType]なし
                result = false;
            }

            return result;
        }

        /// <summary>
        /// For BIT4, column 0 is a separator, so LSB starts at column 1 and MSB at column 9. Other
        /// modes start at column 0 for LSB and at the last column for MSB.
        /// </summary>
        public int GetFirstLabelColInLine()
        {
            int firstCol = 0;
            if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
            {
                firstCol = 0;
            }
            else if (DisplayTypeBinaryData.BIT4 == DisplayType.DispType)
            {
                if (DisplayType.BitOrderType == DisplayTypeBinaryData.LSB)
                {
                    firstCol = 1;
                }
                else
                {
                    firstCol = ColCount - 1;
                }
            }
            else
            {
                if (DisplayType.BitOrderType == DisplayTypeBinaryData.LSB)
                {
                    firstCol = 0;
                }
                else
                {
                    firstCol = ColCount - 1;
                }
            }
            return firstCol;
        }
        public int GetEndLabelColInLine()
        {
            int endCol = 0;
            if (DisplayTypeBinaryData.BIT4 == DisplayType.DispType)
            {
                if (DisplayType.BitOrderType == DisplayTypeBinaryData.LSB)
                {
                    endCol = ColCount - 1;
                }
                else
                {
                    endCol = 1;
                }
            }
            else
            {
                // This mirrors the first column. In LSB it is ColCount − 1, and in MSB it is 0.
                endCol = ColCount - GetFirstLabelColInLine() - 1;
            }
            return endCol;
        }

        /// <summary>
        /// bit単位でcol位置からword位置とbit位置を取得する
        /// </summary>
        /// <param name="colIndex">col位置</param>
        /// <param name="wordIndex">word位置(out)</param>
        /// <param name="bitIndex">bit位置(out)</param>
        /// <returns>取得結果</returns>
        protected virtual bool CnvToColLabelInfoBits(int colIndex, ref int wordIndex, ref int bitIndex)
        {
            // 戻り値
            bool result = true;
            wordIndex = 0;
            bitIndex = 0;

            try
            {
                // Columns 0 and 5 are separators (multiples of CellBits + 1 = 5). They keep word
                // 0, bit 0 and still return true.
                if (colIndex % (CellBits + 1) != 0)
                {
                    if (DisplayType.BitOrderType == DisplayTypeBinaryData.LSB)
                    {
                        if (ColCount / 2 < colIndex)
                        {
                            wordIndex = 1;
                        }
                        // Columns 1–4 cover word 0 and columns 6–9 cover word 1, four bits each.
                        // Column 7 gives word 1, bit (2 − 1) × 4 = 4.
                        bitIndex = ((colIndex % (ColCount / 2)) - 1) * CellBits;
                    }
                    else
                    {
                        if (ColCount / 2 > colIndex)
                        {
                            wordIndex = 1;
                        }
                        // MSB mirrors this. Columns 1–4 are word 1 and columns 6–9 are word 0.
                        // Column 1 gives bit 16 − 4 = 12, and column 9 gives bit 16 − 16 = 0.
                        bitIndex = (int)BitsOfWord - ((colIndex % (ColCount / 2)) * CellBits);
                    }
                }
            }
            catch (DivideByZeroException)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// col位置からデバイスメモリの1行中の何番目の35桁表示領域内の番地で表示するかを返します
        /// 例:
        ///   35桁表示を1行2レコード表示する場合
        ///   35桁表示の1段目はLineOffsetNo=0(col位置=0～34).16桁表示は一つ目の16個
        ///                    2段目はLineOffsetNo=1(col位置=35～69)16桁表示は二つ目の16個
        ///                    3段目はLineOffsetNo=1(col位置=70～104)16桁表示は三つ目の16個
        /// </summary>
        /// <param name="colIndex">col位置</param>
        /// <returns>表示LineOffsetNo</returns>
        public int CnvToLineOffsetNo(int colIndex)
        {
            // LineOffsetNoを返す
            int ret = 0;

            try
            {
                if (DisplayTypeBinaryData.SBIT == DisplayType.DispType)
                {
                    // 16Bit表示の場合
                    if (DisplayType.BitOrderType == DisplayTypeBinaryData.MSB)
                    {
                        // MSB
                        ret = ColCount - 1 - colIndex;
                    }
                    else
                    {
                        // LSB
                        ret = colIndex;
                    }
                }
                else if (DisplayTypeBinaryData.BIT4 == DisplayType.DispType)
                {
                    // 40Bit表示の場合
                    if (colIndex % (CellBits + 1) == 0)
                    {
                        // 40Bit表示の先頭列(常にスペースなので次列へずらす)対応
                        colIndex++;
                    }
                    // 40Bit表示の先頭列(常にスペースなので次列へずらす)を除外して常に次の桁にシフトさせる
                    colIndex = colIndex - (colIndex / (CellBits + 1) + 1);

                    // Each word holds four cells. MSB reverses the order over the 8 data cells, so
                    // cell 5 gives (10 − 3 − 5) × 4 / 16 = 0, and LSB gives 5 × 4 / 16 = 1.
                    if (DisplayType.BitOrderType == DisplayTypeBinaryData.MSB)
                    {
                        // MSB
                        ret = (int)(((ColCount - 3 - colIndex) * CellBits) / BitsOfWord);
                    }
                    else
                    {
                        // LSB
                        ret = (int)((colIndex * CellBits) / BitsOfWord);
                    }
                }
                else if (DisplayTypeBinaryData.DATATYPE == DisplayType.DispType)
                {
                    // データ型の場合
                    if (0 <= colIndex)
                    {
                        // Multiplying by BitsOfWord and then dividing by it cancels out, which
                        // leaves the column's first word as col × CellWords, counted from the
                        // right for MSB. A negative column returns 0.
                        if (DisplayType.BitOrderType == DisplayTypeBinaryData.MSB)
                        {
                            // MSB
                            ret = (int)(((ColCount - 1 - colIndex) * CellWords * BitsOfWord) / BitsOfWord);
                        }
                        else
                        {
                            // LSB
                            ret = (int)((colIndex * CellWords * BitsOfWord) / BitsOfWord);
                        }
                    }
                }
            }
            catch (DivideByZeroException)
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// 指定cellのラベル行内のビット数を取得．
        /// ラベル行がビットビューの領域を超えたビットを持つ際、
        /// 各ラベル毎の最終行のビット数（ビットビューの領域以下）を取得する
        /// </summary>
        /// <param name="rowIndex">指定cell位置</param>
        /// <returns>ラベル行のビット数</returns>
        public uint GetLabelLineBitSize(int rowIndex)
        {
            uint bitSize = 0;
            LabelInfo targetLabelInfo = null;
            int labelLineNumber = 0;

            if (CnvToRowLabelInfo(rowIndex, ref targetLabelInfo, ref labelLineNumber))
            {
                int endBitIndex = (labelLineNumber + 1) * LineBits;
                if (targetLabelInfo.BitCount >= endBitIndex)
                {
                    // 全行LineBits
                    bitSize = (uint)LineBits;
                }
                else
                {
                    // 最終行
                    bitSize = (uint)(targetLabelInfo.BitCount - labelLineNumber * LineBits);
                }
            }

            return bitSize;
        }

        /// <summary>
        /// cellLabelInfoから、rowIndex/colIndexを計算する
        /// </summary>
        /// <param name="cellLabelInfo">対象のcellLabelInfo</param>
        /// <param name="rowIndex">rowIndex（out）</param>
        /// <param name="colIndex">colIndex（out）</param>
        public virtual void CnvCellLabelToIndex(CellLabelInfo cellLabelInfo, ref int rowIndex, ref int colIndex)
        {
            // Both outputs stay −1 when cellLabelInfo is null.
            rowIndex = -1;
            colIndex = -1;

            if (null == cellLabelInfo)
            {
                return;
            }


            this.CnvCellLabelToRowIndex(cellLabelInfo, ref rowIndex);
            this.CnvCellLabelToColIndex((int)cellLabelInfo.WordNumber, (int)cellLabelInfo.BitNumber, ref colIndex);
        }

        /// <summary>
        /// 指定されたラベルから行番号を取得する
        /// </summary>
        /// <param name="cellLabelInfo">cellLabelInfo（対象Cell指定）</param>
        /// <param name="rowIndex">rowIndex（out）</param>
        public virtual void CnvCellLabelToRowIndex(CellLabelInfo cellLabelInfo, ref int rowIndex)
        {
            rowIndex = -1;

            if (cellLabelInfo == null || LabelInfoList == null)
            {
                return;
            }

            int wkRowIndex = 0;

            foreach (LabelInfo labelInfo in LabelInfoList)
            {
                // Every label before the match adds all of its rows, counted the same way as in
                // GetRowCount.
                if (cellLabelInfo.LabelName != labelInfo.LabelName)
                {
                    // ラベル名が不一致
                    if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
                    {
                        if (labelInfo.IsBitIndex)
                        {
                            wkRowIndex += (int)Math.Ceiling((double)labelInfo.BitCount / LineBits);
                        }
                        else
                        {
                            wkRowIndex++;
                        }
                    }
                    else
                    {
                        wkRowIndex += (int)Math.Ceiling((double)labelInfo.BitCount / LineBits);
                    }
                }
                else
                {
                    if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
                    {
                        if (labelInfo.IsBitIndex)
                        {
                            // ラベル名が一致
                            wkRowIndex += (int)cellLabelInfo.BitNumber / (int)LineBits + 1;
                        }
                        else
                        {
                            wkRowIndex++;
                        }
                    }
                    else
                    {
                        // For example, in SBIT, word 2 adds 3, so the row is the earlier rows plus
                        // 2.
                        wkRowIndex += (int)cellLabelInfo.WordNumber / (int)LineWords + 1;
                    }
                    break;
                }
            }
            // If no label name matches, the result is the total row count minus 1.
            rowIndex = wkRowIndex - 1;
        }

        /// <summary>
        /// 指定されたアドレスから列番号を取得する
        /// </summary>
        /// <param name="wordNumber">word位置</param>
        /// <param name="bitNumber">bit位置</param>
        /// <param name="colIndex">colIndex（out）</param>
        public virtual void CnvCellLabelToColIndex(
            int wordNumber,
            int bitNumber,
            ref int colIndex)
        {
            colIndex = -1;

            // A bit number outside 0..15 is treated as bit 0.
            if ((int)bitNumber < 0 || 16 <= bitNumber) // bitNumberは 0 ～ 15
            {
                bitNumber = 0;
            }
            if (0 > wordNumber)
            {
                wordNumber = 0;
            }
            // 例えばラベル行が17ビットの場合、2行目のwordNumberは1になる。
            // そこで、ライン数で割ることによって、
            // グリッド側から正しいラベルのライン名を取得できるように、補正計算する。
            else if (LineWords <= wordNumber)
            {
                // The word number is reduced to its place within one line. For INT32 (LineWords
                // 4), word 6 becomes word 2, which is LSB column 1 or MSB column 0.
                wordNumber %= LineWords;
            }

            if (DisplayType.DispType == DisplayTypeBinaryData.BIT)
            {
                colIndex = 0;
            }
            else if (DisplayTypeBinaryData.SBIT == DisplayType.DispType)
            {
                if (DisplayType.BitOrderType == DisplayTypeBinaryData.LSB)
                {
                    // LSB
                    // 16bit分の列数が0～15なので、0～15への変換
                    colIndex = bitNumber;
                }
                else
                {
                    // MSB
                    // 16bit分の列数が0～15かつMSB用なので、0～15への変換
                    colIndex = LineBits - bitNumber - 1;
                }
            }
            else if (DisplayTypeBinaryData.BIT4 == DisplayType.DispType)
            {
                this.CnvCellLabelToColIndexBits(wordNumber, bitNumber, ref colIndex);
            }
            else if (DisplayTypeBinaryData.DATATYPE == DisplayType.DispType)
            {
                if (DisplayType.BitOrderType == DisplayTypeBinaryData.LSB)
                {
                    // LSB
                    colIndex = wordNumber / CellWords;
                }
                else
                {
                    // MSB
                    colIndex = ColCount - wordNumber / CellWords - 1;
                }
            }
            else
            {
                // 該当Miscデータバイナリデータ[DispType]なし
            }
        }

        /// <summary>
        /// 指定されたアドレスから列番号を取得する(Bit単位)
        /// </summary>
        /// <param name="wordNumber">word位置</param>
        /// <param name="bitNumber">bit位置</param>
        /// <param name="colIndex">col位置</param>
        protected virtual void CnvCellLabelToColIndexBits(
            int wordNumber,
            int bitNumber,
            ref int colIndex)
        {
            colIndex = -1;
            int wkColIndex = 0;

            try
            {
                if(DisplayType.BitOrderType == DisplayTypeBinaryData.LSB)
                {
                    // LSB
                    wkColIndex = wordNumber * (ColCount / 2);
                    // This is the inverse of CnvToColLabelInfoBits. LSB word 1, bit 4 gives 5 + 1
                    // + 1 = column 7. The +1 skips the separator at the start of each half.
                    wkColIndex += (bitNumber / CellBits);
                    wkColIndex ++;
                }
                else
                {
                    // MSB
                    wkColIndex = ColCount - wordNumber * (ColCount / 2);
                    // MSB word 1, bit 12 gives 10 − 5 − 3 − 1 = column 1, and word 0, bit 0 gives
                    // column 9.
                    wkColIndex -= (bitNumber / CellBits);
                    wkColIndex -- ;
                }
                colIndex = wkColIndex;
            }
            catch (DivideByZeroException)
            {

            }
        }

        /// <summary>
        /// 指定されたcellが、有効Cellかどうか確認する。
        /// </summary>
        /// <param name="rowIndex">row位置</param>
        /// <param name="colIndex">col位置</param>
        /// <returns>確認結果（true：有効Cell、false：無効Cell）</returns>
        public bool CheckMemoryColInvalidCell(int rowIndex, int colIndex)
        {
            // Returns true for a cell whose address lies inside its label, despite "Invalid" in
            // the name.
            CellLabelInfo cellLabelInfo = null;
            LabelInfo labelInfo = null;
            int labelLineNumber = 0;
            bool ret = false;

            if (CnvToRowLabelInfo(rowIndex, ref labelInfo, ref labelLineNumber))
            {
                // RowIndexチェック ⇒ DispType==BIT の場合、bitラベルかを確認する
                if (DisplayType.DispType != DisplayTypeBinaryData.BIT || labelInfo.IsBitIndex)
                {
                    int wordIndex = 0;
                    int bitIndex = 0;
                    if (CnvToColLabelInfo(colIndex, ref wordIndex, ref bitIndex))
                    {
                        cellLabelInfo = ConvertCellLabelInfo(labelInfo, wordIndex, bitIndex, labelLineNumber);
                        if (cellLabelInfo != null)
                        {
                            int endBitIndex = labelInfo.BitCount;
                            int addrhitIndex = (int)cellLabelInfo.WordNumber * 16;
                            addrhitIndex += (int)cellLabelInfo.BitNumber;
                            if (endBitIndex > addrhitIndex)
                            {
                                ret = true;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// ラベル先頭位置と終端位置からモニタ行数を取得する。
        /// </summary>
        /// <param name="topMemory">先頭位置LabelMemoryData</param>
        /// <param name="bottomMemory">終端位置labelMemoryData</param>
        /// <returns>モニタ行数</returns>
        public int GetMonitorSize(LabelMemoryData topMemory, LabelMemoryData bottomMemory)
        {
            // Counts words from the top position to the bottom position inclusive, across the
            // labels in list order. If the top label is not found, the result is 0.
            int rtnLineCount = 0;
            if (topMemory != null && bottomMemory != null)
            {
                bool topFlg = false;
                int workLine = 0;
                foreach (LabelInfo labelInfo in this.LabelInfoList)
                {
                    // 先頭ラベルが見つかったら
                    if (!topFlg)
                    {
                        if (labelInfo.LabelName == topMemory.LabelName)
                        {
                            topFlg = true;
                            workLine = (int)(labelInfo.WordCount - (long)topMemory.WordNumber);

                            if (topMemory.LabelName == bottomMemory.LabelName)
                            {
                                // When both positions are in the same label, this leaves
                                // bottom.WordNumber + 1 − top.WordNumber, so words 2 to 5 give 4.
                                workLine -= (int)(labelInfo.WordCount - (long)(bottomMemory.WordNumber + 1));
                                //マルチラベルの場合終端より後にあるラベルのセルの行数を削除　
                                //※count値が1つ多くなっているため
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (labelInfo.LabelName != bottomMemory.LabelName)
                        {
                            // Labels that lie entirely between the top and bottom labels add all
                            // of their words. If the bottom label never follows, every later label
                            // is added.
                            workLine += labelInfo.WordCount;
                        }
                        else
                        {
                            //最終地点検索
                            //(+1する)
                            workLine += (int)(bottomMemory.WordNumber) + 1;
                            break;
                        }
                    }
                }

                //行数を代入
                rtnLineCount = workLine;
            }

            return rtnLineCount;
        }
    }
}
