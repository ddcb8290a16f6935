/*
 * Turns a label's raw memory bytes into the text shown in one grid cell, as a bit, a group of four
 * bits, a formatted number or decoded text, as chosen by Mapper.DisplayType. Bit positions count
 * from the lowest bit of byte 0 upward, eight per byte. Numeric values are first realigned by
 * GetBitShiftedByteArray so that BitConverter can read them from index 0. Mapper supplies the
 * type, bit order, Format and NumberFormat, and must be assigned before any conversion is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// CellDeviceDataConverter
    /// </summary>
    public class CellDeviceDataConverter
    {
        /// <summary>
        /// Mapper
        /// </summary>
        public CellDeviceMapper Mapper { get; set; }

        /// <summary>
        /// メモリデータをCellの表示値に変換
        /// </summary>
        /// <param name="memoryData">対象メモリデータ</param>
        /// <returns>変換後の値</returns>
        public virtual string MemoryDataToCellValue(LabelMemoryData memoryData)
        {
            // Stays empty when DispType matches none of the branches below.
            string resultCellValue = string.Empty;

            byte[] byteList = memoryData.ByteList.ToArray();

            // BIT and SBIT cells both hold a single bit, so they share one path.
            if (Mapper.DisplayType.DispType == DisplayTypeBinaryData.BIT || DisplayTypeBinaryData.SBIT == Mapper.DisplayType.DispType)
            {
                resultCellValue = BitToString(byteList, (int)memoryData.BitOffset);
            }
            else if (DisplayTypeBinaryData.BIT4 == Mapper.DisplayType.DispType)
            {
                // The four bits start at BitOffset itself, not at a byte boundary.
                resultCellValue = _4BitToString(byteList, (int)memoryData.BitOffset);
            }
            else if (DisplayTypeBinaryData.DATATYPE == Mapper.DisplayType.DispType)
            {
                resultCellValue = ByteArrayToNumber(byteList, (int)memoryData.BitOffset);
            }

            return resultCellValue;
        }

        /// <summary>
        /// 4BitをString型に変換
        /// </summary>
        /// <param name="byteArray">対象Byte配列</param>
        /// <param name="bitOffset">BitOffset</param>
        /// <returns>変換後の値</returns>
        protected string _4BitToString(byte[] byteArray, int bitOffset)
        {
            // Builds four characters from bits bitOffset..bitOffset+3. For byte 0x0B at offset 0
            // (bits 0..3 = 1,1,0,1), LSB order gives "1101" and MSB order gives "1011".
            string resultCellValue = string.Empty;

            if (DisplayTypeBinaryData.MSB == Mapper.DisplayType.BitOrderType)
            {
                // MSB order walks from the highest of the four bits down, so the highest bit is
                // the leftmost character.
                for (int i = 3; i >= 0; i--)
                {
                    resultCellValue += BitToString(byteArray, bitOffset + i);
                }
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    resultCellValue += BitToString(byteArray, bitOffset + i);
                }
            }
            return resultCellValue;
        }

        /// <summary>
        /// BitをString型に変換
        /// </summary>
        /// <param name="byteArray">対象Byte配列</param>
        /// <param name="bitOffset">BitOffset</param>
        /// <returns>変換後の値</returns>
        protected string BitToString(byte[] byteArray, int bitOffset)
        {
            // A bit past the end of the data yields "", so a group that runs off the end comes out
            // shorter than four characters.
            if (byteArray.Length <= bitOffset / 8)
            {
                return "";
            }

            // Bit 10, for example, reads byte 1 with mask 1 << 2 = 0x04.
            if ((byteArray[bitOffset / 8] & (byte)((byte)1 << (bitOffset % 8))) == 0)
            {
                return "0";
            }
            else
            {
                return "1";
            }
        }

        /// <summary>
        /// メモリデータを数値の文字列に変換
        /// </summary>
        /// <param name="memoryData">対象メモリデータ</param>
        /// <returns>変換後の値</returns>
        public string MemoryDataToNumber(LabelMemoryData memoryData)
        {
            // Does the same numeric conversion as the DATATYPE path of MemoryDataToCellValue, but
            // without checking DispType.
            return ByteArrayToNumber(memoryData.ByteList.ToArray(), (int)memoryData.BitOffset);
        }

        /// <summary>
        /// Byte配列を数値の文字列に変換
        /// </summary>
        /// <param name="byteArray">対象Byte配列</param>
        /// <param name="bitOffset">BitOffset</param>
        /// <returns>変換後の値</returns>
        protected virtual string ByteArrayToNumber(byte[] byteArray, int bitOffset)
        {
            // The data is shifted so the value starts on a byte boundary. Offsets of 8 or more
            // also drop the whole bytes before it, so index 0 of the result is the first byte of the value.
            byteArray = GetBitShiftedByteArray(byteArray, bitOffset);
            string resultCellValue = string.Empty;
            // BitConverter reads from index 0 in the machine's byte order. If the shifted array is
            // shorter than the type, it throws an ArgumentException or a subclass of it. The catch
            // turns this into an empty cell.
            try
            {
                // This is a separate if. For INT16, none of the else-if branches below match, so
                // the INT16 text is kept.
                if (Mapper.DisplayType.DataType == DisplayTypeBinaryData.INT16)
                {
                    resultCellValue = BitConverter.ToInt16(byteArray, 0).ToString(this.Mapper.Format);
                }

                if (DisplayTypeBinaryData.UINT16 == Mapper.DisplayType.DataType)
                {
                    resultCellValue = BitConverter.ToUInt16(byteArray, 0).ToString(Mapper.Format);
                }
                else if (DisplayTypeBinaryData.INT32 == Mapper.DisplayType.DataType)
                {
                    // Like the other types, this reads from 0 of the shifted array.
                    resultCellValue = BitConverter.ToInt32(byteArray, 0).ToString(Mapper.Format);
                }
                else if (DisplayTypeBinaryData.UINT32 == Mapper.DisplayType.DataType)
                {
                    resultCellValue = BitConverter.ToUInt32(byteArray, 0).ToString(Mapper.Format);
                }
                else if (DisplayTypeBinaryData.INT64 == Mapper.DisplayType.DataType)
                {
                    resultCellValue = BitConverter.ToInt64(byteArray, 0).ToString(Mapper.Format);
                }
                else if (DisplayTypeBinaryData.UINT64 == Mapper.DisplayType.DataType)
                {
                    resultCellValue = BitConverter.ToUInt64(byteArray, 0).ToString(Mapper.Format);
                }
                else if (DisplayTypeBinaryData.FLOAT == Mapper.DisplayType.DataType)
                {
                    // Float and double also pass NumberFormat, whose NaN and infinity symbols are
                    // runs of '#'.
                    resultCellValue = BitConverter.ToSingle(byteArray, 0).ToString(Mapper.Format, Mapper.NumberFormat);
                }
                else if (DisplayTypeBinaryData.DOUBLE == Mapper.DisplayType.DataType)
                {
                    resultCellValue = BitConverter.ToDouble(byteArray, 0).ToString(Mapper.Format, Mapper.NumberFormat);
                }
            }
            catch (ArgumentException)
            {
                resultCellValue = string.Empty;
            }
            return resultCellValue;
        }

        /// <summary>
        /// メモリデータを文字列に変換
        /// </summary>
        /// <param name="memoryData">対象メモリデータ</param>
        /// <returns>変換後の値</returns>
        public string MemoryDataToText(LabelMemoryData memoryData)
        {
            byte[] byteArray = memoryData.ByteList.ToArray();

            // The start and the length are rounded down to whole bytes. Any remaining bits in
            // BitOffset or BitSize are dropped, so offset 12 and size 20 copy two bytes starting
            // at byte 1.
            int start = (int)memoryData.BitOffset / 8;
            int length = (int)memoryData.BitSize / 8;

            byte[] strByteArray = new byte[length];
            // The copied range must lie inside ByteList; otherwise Array.Copy throws, and this
            // method does not catch it.
            Array.Copy(byteArray, start, strByteArray, 0, length);

            string str = string.Empty;
            if (DisplayTypeBinaryData.ASCII == Mapper.DisplayType.TextType)
            {        
                str = Encoding.Default.GetString(strByteArray);
            }
            else if (DisplayTypeBinaryData.UNICODE == Mapper.DisplayType.TextType)
            {
                // Encoding.Unicode is UTF-16 little-endian, so every two bytes make one character.
                str = Encoding.Unicode.GetString(strByteArray);
            }

            // ASCII文字列に含まれる制御文字は文字列として扱わない
            string resultCellValue = string.Empty;
            // Each control character becomes '.', so ASCII bytes 41 00 42 show as "A.B". A
            // TextType other than ASCII or UNICODE leaves the result empty.
            foreach (char tmpStr in str)
            {
                if (char.IsControl(tmpStr))
                {
                    resultCellValue += ".";

                }
                else
                {
                    resultCellValue += tmpStr;
                }
            }

            return resultCellValue;
        }

        /// <summary>
        /// bit単位でbit右方向にシフトした値をbyte配列で取得します
        /// </summary>
        /// <param name="byteArray">シフトするbyte配列</param>
        /// <param name="shiftCnt">シフト数</param>
        /// <returns>取得結果</returns>
        protected byte[] GetBitShiftedByteArray(byte[] byteArray, int shiftCnt)
        {
            // Whole bytes are skipped first and the remainder is then shifted. For example,
            // shift 20 skips bytes 0 and 1 and then shifts by 4.
            int index = shiftCnt / 8;
            // Only a remainder of 1 to 7 bits needs shifting. Otherwise the bytes are copied as
            // they are.
            shiftCnt %= 8;
            List<byte> memoryList = new List<byte>();

            // An offset at or past the end of the data leaves the loop unrun and returns an empty
            // array.
            for (; index < byteArray.Length; index++)
            {
                if (shiftCnt == 0)
                {
                    memoryList.Add(byteArray[index]);
                    continue;
                }
                byte currentByte = (byte)(byteArray[index] >> shiftCnt);
                if (byteArray.Length - 1 != index)
                {
                    // The low bits of the next byte fill the high bits of this one. For shift 4,
                    // {0x12, 0x34} becomes {0x41, 0x03}, that is, 0x3412 >> 4 = 0x341.
                    currentByte |= (byte)(byteArray[index + 1] << (8 - shiftCnt));
                }
                memoryList.Add(currentByte);
            }
            // The last byte has no following byte, so its top shiftCnt bits are zero.
            return memoryList.ToArray();
        }
    }
}
