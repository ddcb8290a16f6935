/*
 * Converts between the text shown in memory-editor cells and the bytes of a DeviceMemoryData,
 * using the display type, data type, text type, bit order, number style and formats held by
 * Mapper. Bit and 4-bit views read and write single bits in the array from ToByteArray at the
 * device's bit offset, then commit it with FromByteArray. Numeric views parse text with the
 * platform BitConverter and write it with FromShiftedByteArray. They read values back after
 * GetBitShiftedByteArray moves the device's first bit to bit 0. Text mode encodes and decodes with
 * Encoding.Default or UTF-16. Typed helpers turn one number into 16-bit words, or format one value
 * taken from a byte buffer at an index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// セルとデバイスメモリデータを変換する機能を提供します。
    /// </summary>
    public class CellDeviceDataConverter
    {
        /// <summary>
        /// メモリエディタ情報を設定します。
        /// </summary>
        public CellDeviceMapper Mapper
        {
            // Every conversion method reads its settings from this mapper, so it must be assigned
            // before any call; a null mapper ends in a NullReferenceException at the first
            // DisplayType or Format access.
            get;
            set;
        }

        /// <summary>
        /// セルの値をデバイスメモリデータに反映します。
        /// </summary>
        /// <param name="value">入力値。</param>
        /// <param name="memoryData">デバイスメモリデータ。</param>
        /// <returns>結果</returns>
        public bool CellValueToMemoryData(string value, DeviceMemoryData memoryData)
        {
            bool retVal = true;
            // Bit position of the device's first bit inside the bytes from ToByteArray; both the
            // word path and the bit paths address relative to it.
            int offset = memoryData.Device.NoSet.BitOffset;

            // Word display: the cell text is parsed as a number of the mapper's data type (0xFFFF
            // selects it) and written at the bit offset; the early return keeps the bit paths from
            // running.
            if (DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType)
            {
                byte[] tempByteArray = null;
                retVal = NumberToByteArray(value, out tempByteArray, 0xFFFF);
                if (retVal)
                {
                    memoryData.FromShiftedByteArray(tempByteArray, offset);
                }
                return retVal;
            }

            // The bit paths change bytes in this array in place and hand it back through
            // FromByteArray only when every digit was accepted.
            byte[] byteArray = memoryData.ToByteArray();
            if (DisplayTypeData.DispTypeSingleBit == Mapper.DisplayType.DispType
                || DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType)
            {
                retVal = StringToBit(value, offset, byteArray);
            }
            else if (DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType)
            {
                retVal = StringTo4Bit(value, offset, byteArray);
            }
            // For a display type other than the ones tested above, retVal stays true and the array
            // is written back without changes.
            if (retVal)
            {
                memoryData.FromByteArray(byteArray, true);
            }
            return retVal;
        }

        /// <summary>
        /// 文字列をビット行に変換します。
        /// </summary>
        /// <param name="value">文字列。</param>
        /// <param name="bitOffset">ビットオフセット値。</param>
        /// <param name="byteArray">格納先のビット列。</param>
        /// <returns>結果</returns>
        protected bool StringTo4Bit(string value, int bitOffset, byte[] byteArray)
        {
            bool retVal = true;
            // Short input is left-padded, so "1" becomes "0001"; input longer than four characters
            // only has its first four read.
            string tempStr = value.PadLeft(4, '0');
            // F0 order reads the string as highest bit first: the last character goes to bitOffset
            // and the first to bitOffset + 3, so "0001" sets only the bit at bitOffset.
            if (DisplayTypeData.BitOrderTypeF0 == Mapper.DisplayType.BitOrderType)
            {
                // The loop stops at the first character StringToBit rejects; bits already written
                // stay in byteArray, and CellValueToMemoryData then skips committing the array.
                for (int i = 3; retVal && i >= 0; i--)
                {
                    retVal = StringToBit(tempStr.Substring(i, 1), bitOffset + 3 - i, byteArray);
                }
            }
            else
            {
                // Other order maps character i to bitOffset + i, so "0001" sets the bit at
                // bitOffset + 3.
                for (int i = 0; retVal && i < 4; i++)
                {
                    retVal = StringToBit(tempStr.Substring(i, 1), bitOffset + i, byteArray);
                }
            }
            return retVal;
        }

        /// <summary>
        /// 文字列をビット行に変換します。
        /// </summary>
        /// <param name="value">文字列。</param>
        /// <param name="bitOffset">ビットオフセット値。</param>
        /// <param name="byteArray">格納先のビット列。</param>
        /// <returns>結果</returns>
        protected bool StringToBit(string value, int bitOffset, byte[] byteArray)
        {
            bool retVal = true;
            // Mask for the bit within its byte; for bitOffset 11 the byte index is 11 / 8 = 1 and
            // the mask is 1 << 3 = 0x08.
            byte digitBit = (byte)(0x01 << (bitOffset % 8));

            // Null or empty text is rejected without touching byteArray.
            if (String.IsNullOrEmpty(value))
            {
                return false;
            }
            // Only the exact strings "0" and "1" are accepted; "01" or " 1" fall to default and
            // return false.
            switch (value)
            {
                case "0":
                    byteArray[bitOffset / 8] &= (byte)~digitBit;
                    break;
                case "1":
                    byteArray[bitOffset / 8] |= digitBit;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// デバイスメモリデータをセルの値に反映します。
        /// </summary>
        /// <param name="memoryData">デバイスメモリデータ。</param>
        /// <returns>セルの値</returns>
        public string MemoryDataToCellValue(DeviceMemoryData memoryData)
        {
            string retVal = string.Empty;
            int offset = memoryData.Device.NoSet.BitOffset;

            byte[] byteArray = memoryData.ToByteArray();

            // Single-bit and bit-word displays both show one bit at the device offset as "0" or
            // "1".
            if (DisplayTypeData.DispTypeSingleBit == Mapper.DisplayType.DispType
                || DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType)
            {
                retVal = BitToString(byteArray, offset);
            }
            // This chain is separate from the test above; a display type none of them match
            // returns an empty string.
            if (DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType)
            {
                retVal = _4BitToString(byteArray, offset);
            }
            else if (DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType)
            {
                // Word display reads the number starting at the device bit offset, in the mapper's
                // data type.
                retVal = ByteArrayToNumber(byteArray, offset);
            }
            return retVal;
        }

        /// <summary>
        /// デバイスメモリデータを16bit符号付整数としてセルの値に反映します。
        /// </summary>
        /// <param name="btArray">バイト配列。</param>
        /// <param name="textIndex">対象のテキストのインデックス</param>
        /// <returns>セルの値</returns>
        public string MemoryDataToCellValueInt16(byte[] btArray, int textIndex)
        {
            // textIndex counts 16-bit values, so the read starts at byte textIndex * 2 (index 3
            // reads bytes 6 and 7) in platform byte order; BitConverter throws if fewer than two
            // bytes remain there.
            String retVal = BitConverter.ToInt16(btArray, textIndex * 2).ToString(Mapper.Format);
            return retVal;
        }

        /// <summary>
        /// デバイスメモリデータを16bit符号無整数としてセルの値に反映します。
        /// </summary>
        /// <param name="btArray">バイト配列。</param>
        /// <param name="textIndex">対象のテキストのインデックス</param>
        /// <returns>セルの値</returns>
        public string MemoryDataToCellValueUInt16(byte[] btArray, int textIndex)
        {
            // Same indexing as the signed form: byte textIndex * 2, read as unsigned.
            String retVal = BitConverter.ToUInt16(btArray, textIndex * 2).ToString(Mapper.Format);
            return retVal;
        }

        /// <summary>
        /// デバイスメモリデータを32bit符号付整数としてセルの値に反映します。
        /// </summary>
        /// <param name="btArray">バイト配列。</param>
        /// <param name="textIndex">対象のテキストのインデックス</param>
        /// <returns>セルの値</returns>
        public string MemoryDataToCellValueInt32(byte[] btArray, int textIndex)
        {
            // textIndex counts 32-bit values, so index 3 reads bytes 12 to 15.
            String retVal = BitConverter.ToInt32(btArray, textIndex * 4).ToString(Mapper.Format);
            return retVal;
        }

        /// <summary>
        /// デバイスメモリデータを32bit符号無整数としてセルの値に反映します。
        /// </summary>
        /// <param name="btArray">バイト配列。</param>
        /// <param name="textIndex">対象のテキストのインデックス</param>
        /// <returns>セルの値</returns>
        public string MemoryDataToCellValueUInt32(byte[] btArray, int textIndex)
        {
            // Same indexing as the signed 32-bit form, read as unsigned.
            String retVal = BitConverter.ToUInt32(btArray, textIndex * 4).ToString(Mapper.Format);
            return retVal;
        }

        /// <summary>
        /// デバイスメモリデータを64bit符号付整数としてセルの値に反映します。
        /// </summary>
        /// <param name="btArray">バイト配列。</param>
        /// <param name="textIndex">対象のテキストのインデックス</param>
        /// <returns>セルの値</returns>
        public string MemoryDataToCellValueInt64(byte[] btArray, int textIndex)
        {
            // textIndex counts 64-bit values, so index 2 reads bytes 16 to 23.
            String retVal = BitConverter.ToInt64(btArray, textIndex * 8).ToString(Mapper.Format);
            return retVal;
        }

        /// <summary>
        /// デバイスメモリデータを64bit符号無整数としてセルの値に反映します。
        /// </summary>
        /// <param name="btArray">バイト配列。</param>
        /// <param name="textIndex">対象のテキストのインデックス</param>
        /// <returns>セルの値</returns>
        public string MemoryDataToCellValueUInt64(byte[] btArray, int textIndex)
        {
            // Same indexing as the signed 64-bit form, read as unsigned.
            String retVal = BitConverter.ToUInt64(btArray, textIndex * 8).ToString(Mapper.Format);
            return retVal;
        }

        /// <summary>
        /// デバイスメモリデータを単精度浮動小数点数としてセルの値に反映します。
        /// </summary>
        /// <param name="btArray">バイト配列。</param>
        /// <param name="textIndex">対象のテキストのインデックス</param>
        /// <returns>セルの値</returns>
        public string MemoryDataToCellValueSingle(byte[] btArray, int textIndex)
        {
            // Floating-point text also uses Mapper.NumberFormat, which controls symbols such as
            // the decimal separator; the read starts at byte textIndex * 4.
            String retVal = BitConverter.ToSingle(btArray, textIndex * 4).ToString(Mapper.Format, Mapper.NumberFormat);
            return retVal;
        }

        /// <summary>
        /// デバイスメモリデータを倍精度浮動小数点数としてセルの値に反映します。
        /// </summary>
        /// <param name="btArray">バイト配列。</param>
        /// <param name="textIndex">対象のテキストのインデックス</param>
        /// <returns>セルの値</returns>
        public string MemoryDataToCellValueDouble(byte[] btArray, int textIndex)
        {
            // Same as the single-precision form with eight bytes per index.
            string retVal = BitConverter.ToDouble(btArray, textIndex * 8).ToString(Mapper.Format, Mapper.NumberFormat);
            return retVal;
        }

        /// <summary>
        /// ビット列を文字列に変換します。
        /// </summary>
        /// <param name="byteArray">ビット列。</param>
        /// <param name="bitOffset">ビットオフセット値。</param>
        /// <returns>文字列。</returns>
        protected string _4BitToString(byte[] byteArray, int bitOffset)
        {
            string retVal = string.Empty;

            // Mirrors StringTo4Bit so text round-trips: if only the bit at bitOffset is set, F0
            // order yields "0001" and the other order yields "1000".
            if (DisplayTypeData.BitOrderTypeF0 == Mapper.DisplayType.BitOrderType)
            {
                for (int i = 3; i >= 0; i--)
                {
                    retVal += BitToString(byteArray, bitOffset + i);
                }
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    retVal += BitToString(byteArray, bitOffset + i);
                }
            }

            return retVal;
        }

        /// <summary>
        /// ビットを文字列に変換します。
        /// </summary>
        /// <param name="byteArray">ビット列</param>
        /// <param name="bitOffset">ビットオフセット値</param>
        /// <returns>文字列</returns>
        protected string BitToString(byte[] byteArray, int bitOffset)
        {
            // Same addressing as StringToBit: byte bitOffset / 8, bit bitOffset % 8.
            if ((byteArray[bitOffset / 8] & (byte)(0x01 << (bitOffset % 8))) == 0) return "0";
            return "1";
        }

        #region Memory Data From/Send of Advanced Mode

        /// <summary>
        /// 数字をデバイスメモリデータに反映します.
        /// </summary>
        /// <param name="value">入力値.</param>
        /// <param name="memoryData">デバイスメモリデータ.</param>
        /// <returns>結果</returns>
        public bool NumberToMemoryData(string value, DeviceMemoryData memoryData, ushort dataType = 0xFFFF)
        {
            byte[] byteArray = null;
            // The default dataType 0xFFFF makes NumberToByteArray use the mapper's data type; any
            // other value overrides it for this call only.
            bool retVal = NumberToByteArray(value, out byteArray, dataType);
            if (retVal)
            {
                // Nothing is written when parsing fails, so memoryData keeps its previous
                // contents.
                memoryData.FromShiftedByteArray(byteArray, memoryData.Device.NoSet.BitOffset);
            }
            return retVal;
        }

        /// <summary>
        /// Int16の数字をリストにして応答する
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>リスト</returns>
        public List<ushort> NumberToMemoryDataInt16(string value)
        {
            // The parse falls back to zero on bad input, so this never signals failure; the
            // returned list holds exactly one word here.
            byte[] byteArray = NumberToByteArrayInt16(value);

            List<ushort> list = new List<ushort>();
            // BitConverter.GetBytes yields 2, 4 or 8 bytes for these types, always an even count,
            // so reading byteArray[i + 1] stays in range.
            for (int i = 0; i < byteArray.Length; i += 2)
            {
                list.Add(BitConverter.ToUInt16(byteArray, i));
            }
            return list;
        }

        /// <summary>
        /// UInt16の数字をリストにして応答する
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>リスト</returns>
        public List<ushort> NumberToMemoryDataUInt16(string value)
        {
            // Unsigned 16-bit text becomes one word; a negative or too large value becomes 0.
            byte[] byteArray = NumberToByteArrayUInt16(value);

            List<ushort> list = new List<ushort>();
            for (int i = 0; i < byteArray.Length; i += 2)
            {
                list.Add(BitConverter.ToUInt16(byteArray, i));
            }
            return list;
        }

        /// <summary>
        /// Int32の数字をリストにして応答する
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>リスト</returns>
        public List<ushort> NumberToMemoryDataInt32(string value)
        {
            byte[] byteArray = NumberToByteArrayInt32(value);

            List<ushort> list = new List<ushort>();
            // On a little-endian platform 0x12345678 gives bytes 78 56 34 12 and so the words
            // 0x5678 then 0x1234, lower word first.
            for (int i = 0; i < byteArray.Length; i += 2)
            {
                list.Add(BitConverter.ToUInt16(byteArray, i));
            }
            return list;
        }

        /// <summary>
        /// UInt32の数字をリストにして応答する
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>リスト</returns>
        public List<ushort> NumberToMemoryDataUInt32(string value)
        {
            // Two words, lower word first on a little-endian platform.
            byte[] byteArray = NumberToByteArrayUInt32(value);

            List<ushort> list = new List<ushort>();
            for (int i = 0; i < byteArray.Length; i += 2)
            {
                list.Add(BitConverter.ToUInt16(byteArray, i));
            }
            return list;
        }

        /// <summary>
        /// Int64の数字をリストにして応答する
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>リスト</returns>
        public List<ushort> NumberToMemoryDataInt64(string value)
        {
            // Four words in byte order of the 64-bit value.
            byte[] byteArray = NumberToByteArrayInt64(value);

            List<ushort> list = new List<ushort>();
            for (int i = 0; i < byteArray.Length; i += 2)
            {
                list.Add(BitConverter.ToUInt16(byteArray, i));
            }
            return list;
        }

        /// <summary>
        /// UInt64の数字をリストにして応答する
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>リスト</returns>
        public List<ushort> NumberToMemoryDataUInt64(string value)
        {
            // Four words; invalid text yields four zero words.
            byte[] byteArray = NumberToByteArrayUInt64(value);

            List<ushort> list = new List<ushort>();
            for (int i = 0; i < byteArray.Length; i += 2)
            {
                list.Add(BitConverter.ToUInt16(byteArray, i));
            }
            return list;
        }

        /// <summary>
        /// Singleの数字をリストにして応答する
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>リスト</returns>
        public List<ushort> NumberToMemoryDataSingle(string value)
        {
            // The IEEE single-precision bit pattern is split into two words.
            byte[] byteArray = NumberToByteArraySingle(value);

            List<ushort> list = new List<ushort>();
            for (int i = 0; i < byteArray.Length; i += 2)
            {
                list.Add(BitConverter.ToUInt16(byteArray, i));
            }
            return list;
        }

        /// <summary>
        /// Doubleの数字をリストにして応答する
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>リスト</returns>
        public List<ushort> NumberToMemoryDataDouble(string value)
        {
            // The IEEE double-precision bit pattern is split into four words.
            byte[] byteArray = NumberToByteArrayDouble(value);

            List<ushort> list = new List<ushort>();
            for (int i = 0; i < byteArray.Length; i += 2)
            {
                list.Add(BitConverter.ToUInt16(byteArray, i));
            }
            return list;
        }

        /// <summary>
        /// デバイスメモリデータを数字に反映します.
        /// </summary>
        /// <param name="memoryData">デバイスメモリデータ.</param>
        /// <returns>数字</returns>
        public string MemoryDataToNumber(DeviceMemoryData memoryData)
        {
            // Reads the value at the device's bit offset using the mapper's data type and format.
            return ByteArrayToNumber(memoryData.ToByteArray(), memoryData.Device.NoSet.BitOffset);
        }

        /// <summary>
        /// 数字をビット配列に変換します.
        /// </summary>
        /// <param name="value">数字.</param>
        /// <param name="byteArray">ビット配列.</param>
        /// <returns>結果</returns>
        protected bool NumberToByteArray(string value, out byte[] byteArray, ushort dataType = 0xFFFF)
        {
            bool retVal = true;
            byteArray = null;

            // 0xFFFF is the sentinel for "use Mapper.DisplayType.DataType".
            if (dataType == 0xFFFF)
            {
                dataType = Mapper.DisplayType.DataType;
            }

            // An empty or null cell is treated as "0", so clearing a cell writes zero.
            if (string.IsNullOrEmpty(value))
            {
                value = "0";
            }

            try
            {
                // This test stands alone, and the else-if chain below starts at the unsigned
                // 16-bit type; for a signed 16-bit type none of the later tests match, so the
                // Int16 bytes are kept.
                if (DisplayTypeData.DataType16Bit == dataType)
                {
                    // Integer parsing uses Mapper.NumberStyle with the current culture; the style
                    // decides, for example, whether hex digits are accepted.
                    Int16 val = Int16.Parse(value, Mapper.NumberStyle);
                    byteArray = BitConverter.GetBytes(val);
                }
                if (DisplayTypeData.DataTypeU16Bit == dataType)
                {
                    UInt16 val = UInt16.Parse(value, Mapper.NumberStyle);
                    byteArray = BitConverter.GetBytes(val);
                }
                else if (DisplayTypeData.DataType32Bit == dataType)
                {
                    Int32 val = Int32.Parse(value, Mapper.NumberStyle);
                    byteArray = BitConverter.GetBytes(val);
                }
                else if (DisplayTypeData.DataTypeU32Bit == dataType)
                {
                    UInt32 val = UInt32.Parse(value, Mapper.NumberStyle);
                    byteArray = BitConverter.GetBytes(val);
                }
                else if (DisplayTypeData.DataType64Bit == dataType)
                {
                    Int64 val = Int64.Parse(value, Mapper.NumberStyle);
                    byteArray = BitConverter.GetBytes(val);
                }
                else if (DisplayTypeData.DataTypeU64Bit == dataType)
                {
                    UInt64 val = UInt64.Parse(value, Mapper.NumberStyle);
                    byteArray = BitConverter.GetBytes(val);
                }
                else if (DisplayTypeData.DataType32Real == dataType)
                {
                    // Floating-point parsing also takes Mapper.NumberFormat for the decimal
                    // separator and sign symbols.
                    Single val = Single.Parse(value, Mapper.NumberStyle, Mapper.NumberFormat);
                    byteArray = BitConverter.GetBytes(val);
                }
                else if (DisplayTypeData.DataType64Real == dataType)
                {
                    Double val = Double.Parse(value, Mapper.NumberStyle, Mapper.NumberFormat);
                    byteArray = BitConverter.GetBytes(val);
                }
            }
            catch (ArgumentNullException)
            {
                // ArgumentNullException derives from ArgumentException; both catch blocks turn it
                // into false.
                retVal = false;
            }
            catch (ArgumentException)
            {
                // Parse raises ArgumentException for instance when NumberStyle is not valid for
                // the type, such as a hex style with Single or Double.
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Int16の数字をビット配列に変換します.
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>結果</returns>
        protected byte[] NumberToByteArrayInt16(string value)
        {
            Int16 val = 0;
            // TryParse with a null provider uses the current culture and sets val to 0 when the
            // text is invalid or out of range, so such input becomes zero bytes with no error.
            Int16.TryParse(value, Mapper.NumberStyle, null, out val);

            return BitConverter.GetBytes(val);
        }

        /// <summary>
        /// UInt16の数字をビット配列に変換します.
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>結果</returns>
        protected byte[] NumberToByteArrayUInt16(string value)
        {
            UInt16 val = 0;
            // A negative value fails to parse as unsigned and becomes 0.
            UInt16.TryParse(value, Mapper.NumberStyle, null, out val);

            return BitConverter.GetBytes(val);
        }

        /// <summary>
        /// Int32の数字をビット配列に変換します.
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>結果</returns>
        protected byte[] NumberToByteArrayInt32(string value)
        {
            Int32 val = 0;
            // Out-of-range text such as "3000000000" becomes 0.
            Int32.TryParse(value, Mapper.NumberStyle, null, out val);

            return BitConverter.GetBytes(val);
        }

        /// <summary>
        /// UInt32の数字をビット配列に変換します.
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>結果</returns>
        protected byte[] NumberToByteArrayUInt32(string value)
        {
            UInt32 val = 0;
            // Same zero fallback as the other integer helpers.
            UInt32.TryParse(value, Mapper.NumberStyle, null, out val);

            return BitConverter.GetBytes(val);
        }

        /// <summary>
        /// Int64の数字をビット配列に変換します.
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>結果</returns>
        protected byte[] NumberToByteArrayInt64(string value)
        {
            Int64 val = 0;
            // Same zero fallback as the other integer helpers.
            Int64.TryParse(value, Mapper.NumberStyle, null, out val);

            return BitConverter.GetBytes(val);
        }

        /// <summary>
        /// UInt64の数字をビット配列に変換します.
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>結果</returns>
        protected byte[] NumberToByteArrayUInt64(string value)
        {
            UInt64 val = 0;
            // Same zero fallback as the other integer helpers.
            UInt64.TryParse(value, Mapper.NumberStyle, null, out val);

            return BitConverter.GetBytes(val);
        }

        /// <summary>
        /// Singleの数字をビット配列に変換します.
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>結果</returns>
        protected byte[] NumberToByteArraySingle(string value)
        {
            Single val = 0.0f;
            // Single uses Mapper.NumberFormat instead of the current culture; failure yields 0.0f.
            Single.TryParse(value, Mapper.NumberStyle, Mapper.NumberFormat, out val);

            return BitConverter.GetBytes(val);
        }

        /// <summary>
        /// Doubleの数字をビット配列に変換します.
        /// </summary>
        /// <param name="value">数字.</param>
        /// <returns>結果</returns>
        protected byte[] NumberToByteArrayDouble(string value)
        {
            Double val = 0.0;
            // Double uses Mapper.NumberFormat; failure yields 0.0.
            Double.TryParse(value, Mapper.NumberStyle, Mapper.NumberFormat, out val);

            return BitConverter.GetBytes(val);
        }

        /// <summary>
        /// ビット配列を数字に変換します.
        /// </summary>
        /// <param name="byteArray">ビット配列.</param>
        /// <param name="bitOffset">ビットオフセット値.</param>
        /// <returns>数字。</returns>
        protected string ByteArrayToNumber(byte[] byteArray, int bitOffset)
        {
            // Shifts first so the value starts at bit 0 of byte 0, letting every conversion below
            // read from index 0.
            byteArray = GetBitShiftedByteArray(byteArray, bitOffset);

            string retVal = string.Empty;

            // As in NumberToByteArray, the signed 16-bit test stands apart from the chain below.
            if (DisplayTypeData.DataType16Bit == Mapper.DisplayType.DataType)
            {
                retVal = BitConverter.ToInt16(byteArray, 0).ToString(Mapper.Format);
            }
            if (DisplayTypeData.DataTypeU16Bit == Mapper.DisplayType.DataType)
            {
                retVal = BitConverter.ToUInt16(byteArray, 0).ToString(Mapper.Format);
            }
            else if (DisplayTypeData.DataType32Bit == Mapper.DisplayType.DataType)
            {
                retVal = BitConverter.ToInt32(byteArray, 0).ToString(Mapper.Format);
            }
            else if (DisplayTypeData.DataTypeU32Bit == Mapper.DisplayType.DataType)
            {
                retVal = BitConverter.ToUInt32(byteArray, 0).ToString(Mapper.Format);
            }
            else if (DisplayTypeData.DataType64Bit == Mapper.DisplayType.DataType)
            {
                retVal = BitConverter.ToInt64(byteArray, 0).ToString(Mapper.Format);
            }
            else if (DisplayTypeData.DataTypeU64Bit == Mapper.DisplayType.DataType)
            {
                retVal = BitConverter.ToUInt64(byteArray, 0).ToString(Mapper.Format);
            }
            else if (DisplayTypeData.DataType32Real == Mapper.DisplayType.DataType)
            {
                retVal = BitConverter.ToSingle(byteArray, 0).ToString(Mapper.Format, Mapper.NumberFormat);
            }
            else if (DisplayTypeData.DataType64Real == Mapper.DisplayType.DataType)
            {
                retVal = BitConverter.ToDouble(byteArray, 0).ToString(Mapper.Format, Mapper.NumberFormat);
            }

            // A data type none of the branches match returns an empty string.
            return retVal;
        }

        #endregion

        #region Memory Data From/Send of Text Mode

        /// <summary>
        /// デバイスメモリデータを文字列に反映します.
        /// </summary>
        /// <param name="memoryData">デバイスメモリデータ.</param>
        /// <returns>文字列</returns>
        public string MemoryDataToText(DeviceMemoryData memoryData, bool stopIfControl = false)
        {
            string retVal = string.Empty;

            // The shift aligns the first character with byte 0 before decoding.
            byte[] tempByteArray = GetBitShiftedByteArray(memoryData.ToByteArray(), memoryData.Device.NoSet.BitOffset);

            // One display line holds LineWords 16-bit words, so exactly LineWords * 2 bytes are
            // decoded; for example, 8 words decode 16 bytes.
            byte[] byteArray = new byte[Mapper.LineWords * 2];
            // Array.Copy throws if the shifted array is shorter than one line.
            Array.Copy(tempByteArray, byteArray, byteArray.Length);

            if (DisplayTypeData.TextTypeString == Mapper.DisplayType.TextType)
            {
                // Encoding.Default decodes with the platform's default code page.
                retVal = System.Text.Encoding.Default.GetString(byteArray);
            }
            else if (DisplayTypeData.TextTypeUnicode == Mapper.DisplayType.TextType)
            {
                // Encoding.Unicode is UTF-16 little-endian, two bytes per character, so 16 bytes
                // give 8 characters.
                retVal = System.Text.Encoding.Unicode.GetString(byteArray);
            }

            string str = string.Empty;
            // Control characters are shown as '.', or with stopIfControl the text ends at the
            // first one; bytes "AB\0\0" under Default give "AB.." or "AB".
            foreach (char c in retVal)
            {
                if (Char.IsControl(c))
                {
                    if (stopIfControl)
                    {
                        break;
                    }
                    str += '.';
                }
                else
                {
                    str += c;
                }
            }
            return str;
        }

        /// <summary>
        /// 文字列をデバイスメモリデータに反映します.
        /// </summary>
        /// <param name="value">文字列.</param>
        /// <param name="memoryData">デバイスメモリデータ.</param>
        /// <returns>結果</returns>
        public bool TextToMemoryData(string value, int minimumByteCount, DeviceMemoryData memoryData, MemoryDataAdapter adapter = null)
        {
            List<byte> byteAry = null;

            if (DisplayTypeData.TextTypeString == Mapper.DisplayType.TextType)
            {
                // Text is encoded with the same encoding MemoryDataToText decodes with, so a line
                // round-trips.
                byteAry = new List<byte>(System.Text.Encoding.Default.GetBytes(value));
            }
            else if (DisplayTypeData.TextTypeUnicode == Mapper.DisplayType.TextType)
            {
                byteAry = new List<byte>(System.Text.Encoding.Unicode.GetBytes(value));
            }

            // Short text is padded with zero bytes up to minimumByteCount, so "AB" with a minimum
            // of 6 becomes A, B and four zeros.
            if (byteAry.Count < minimumByteCount)
            {
                byteAry.AddRange(new byte[minimumByteCount - byteAry.Count]);
            }

            // Without an adapter the bytes are cut to one display line, LineWords * 2; with an
            // adapter no cut is made.
            if (adapter == null)
            {
                if ((Mapper.LineWords * 2) < byteAry.Count)
                {
                    byteAry.RemoveRange(Mapper.LineWords * 2, byteAry.Count - (Mapper.LineWords * 2));
                }
            }

            //２バイト単位になるようバイトを詰める
            int tempByteCount = byteAry.Count + byteAry.Count % 2;

            // tempByteCount rounds the byte count up to even: 5 bytes give 6 and 4 stay 4; it is
            // used only on the adapter path.
            if (adapter != null)
            {
                // The size in words is the rounded byte count / 2 plus one, so 5 bytes give
                // MemSize 6 / 2 + 1 = 4.
                memoryData.MemSize = (uint)(tempByteCount / 2 + 1);
                memoryData.MemData = new List<ushort>((int)memoryData.MemSize);
                // The adapter is given memoryData after it is resized and its MemData reset, so
                // the text bytes below are laid over whatever this call leaves there.
                adapter.GetValue(memoryData);

            }

            // The encoded bytes go in starting at the device's bit offset.
            memoryData.FromShiftedByteArray(byteAry.ToArray(), memoryData.Device.NoSet.BitOffset);

            // Returns true on every path that completes.
            return true;
        }

        /// <summary>
        /// bit位置にバイト配列をシフトして取得します.
        /// </summary>
        /// <param name="byteArray">バイト配列.</param>
        /// <param name="shiftCnt">ビットシフト数.</param>
        /// <returns>シフトされたバイト配列.</returns>
        protected byte[] GetBitShiftedByteArray(byte[] byteArray, int shiftCnt)
        {
            // A shift of 8 or more skips the first byte; only one byte is skipped, whatever the
            // size of shiftCnt.
            int cnt = (8 > shiftCnt) ? 0 : 1;
            // What remains is the bit shift inside a byte, 0 to 7.
            shiftCnt %= 8;

            //アドレスbit位置取得用
            List<byte> byteAry = new List<byte>();

            //shift前の値を元にshift後の値を計算して、順に入れていく
            for (; cnt < byteArray.Length; cnt++)
            {
                // シフト不要の場合
                if (0 == shiftCnt)
                {
                    // With no bit shift, bytes are copied one to one.
                    byteAry.Add(byteArray[cnt]);
                }
                else
                {
                    // Each output byte takes the upper bits of this byte and the lower bits of the
                    // next; with shift 3 and bytes 0xF8, 0x01 the first output is 0x1F | 0x20 =
                    // 0x3F.
                    byte tempByte = (byte)(byteArray[cnt] >> shiftCnt);
                    // 最終1byteでない場合
                    if (byteArray.Length - 1 != cnt)
                    {
                        // Casting to byte drops the bits moved past bit 7; the last byte has no
                        // successor, so its top bits stay zero (0x01 >> 3 gives 0x00 in the
                        // example).
                        tempByte |= (byte)(byteArray[cnt + 1] << (8 - shiftCnt));
                    }
                    byteAry.Add(tempByte);
                }
            }

            // Same length as the input, or one byte shorter when the first byte was skipped.
            return byteAry.ToArray();
        }

        /// <summary>
        /// 文字列のバイト数を取得します
        /// </summary>
        /// <param name="value">文字列.</param>
        /// <returns>バイト数</returns>
        public int GetByteCount(string value)
        {
            // Byte count under the current text type's encoding; "AB" is 4 bytes in UTF-16.
            if (DisplayTypeData.TextTypeString == Mapper.DisplayType.TextType)
            {
                return System.Text.Encoding.Default.GetBytes(value).Length;
            }
            else if (DisplayTypeData.TextTypeUnicode == Mapper.DisplayType.TextType)
            {
                return System.Text.Encoding.Unicode.GetBytes(value).Length;
            }

            // A text type other than string or Unicode counts as zero bytes.
            return 0;
        }

        #endregion
    }
}
