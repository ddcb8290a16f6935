/*
 * Converts raw device memory bytes into cell display strings and back, using the display settings
 * held in Mapper: display type, bit order, data type, text type and format. MemoryDataToCellValue
 * picks bit, 4-bit or numeric rendering. The numeric path first shifts the bytes right by the
 * device bit offset, so the value starts at bit 0, and then reads it with BitConverter. Text is
 * decoded from a slice of the memory bytes, and TextToMemoryData encodes it back, while
 * StringTo4Bit and StringToBit write typed characters into a byte array one bit at a time. Mapper
 * must be set before the public methods or the 4-bit helpers are called, because they read it.
 */
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System;
using System.Collections.Generic;
using System.Text;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// Cell表示用データクラス
    /// </summary>
    public class CellDeviceDataConverter
    {
        /// <summary>
        /// マッパークラス
        /// </summary>
        public CellDeviceMapper Mapper { get; set; }

        /// <summary>
        /// 取得した4Bitデバイス値からビット配分情報に合わせてビット配列に設定する
        /// </summary>
        /// <param name="value">4ビット文字</param>
        /// <param name="bitOffset">ビットDevice先頭ビット位置</param>
        /// <param name="byteArray">ビット配分</param>
        /// <returns>True：正常終了　False：異常終了</returns>
        protected bool StringTo4Bit(string value, int bitOffset, byte[] byteArray)
        {
            bool bIsOk = true;
            // PadLeft adds leading zeros up to four characters, so "1" becomes "0001". Longer
            // input is not cut, and only its first four characters are read.
            String val4 = value.PadLeft(4, '0');
            // With F0 order, the rightmost character goes to bitOffset and the leftmost to
            // bitOffset+3, so "0001" at offset 4 sets bit 4. Otherwise the leftmost character goes
            // to bitOffset. Both loops stop at the first bad character, and bits already written
            // stay changed.
            if (ProjectInfo.Project.DisplayTypeData.BitOrderTypeF0 == this.Mapper.DisplayType.BitOrderType)
            {
                for (int iLoopCnt = 3; bIsOk && iLoopCnt >= 0; iLoopCnt--)
                {
                    bIsOk = StringToBit(val4.Substring(iLoopCnt, 1), (bitOffset + 3) - iLoopCnt, byteArray);
                }
            }
            else
            {
                for (int iLoopCnt = 0; bIsOk && iLoopCnt < 4; iLoopCnt++)
                {
                    bIsOk = StringToBit(val4.Substring(iLoopCnt, 1), bitOffset + iLoopCnt, byteArray);
                }
            }
            return bIsOk;
        }

        /// <summary>
        /// 取得した1Bitデバイス値からビット配分情報に合わせてビット配列に設定する
        /// </summary>
        /// <param name="value">1ビット文字('0'か'1'かそれ以外)</param>
        /// <param name="bitOffset">ビットDevice先頭ビット位置</param>
        /// <param name="byteArray">ビット配分</param>
        /// <returns>True：正常終了　False：異常終了</returns>
        protected bool StringToBit(string value, int bitOffset, byte[] byteArray)
        {
            bool bIsOk = true;
            // Mask of the bit inside its byte. For example, offset 10 addresses byte 10/8 = 1 with
            // mask 1<<2 = 0x04.
            byte bytePos = (byte)(1 << (bitOffset % 8));

            // An empty value counts as a failure and leaves the array untouched.
            if (value == string.Empty)
            {
                return false;
            }

            // "0" clears the bit and "1" sets it. Any other text, such as "10" or "x", returns
            // false without writing.
            switch (value)
            {
                case "":
                case "0":
                    byteArray[bitOffset / 8] &= (byte)~bytePos;
                    break;
                case "1":
                    byteArray[bitOffset / 8] |= bytePos;
                    break;
                default:
                    bIsOk = false;
                    break;
            }
            return bIsOk;
        }

        /// <summary>
        /// デバイス値をCell表示用文字列に変換する
        /// </summary>
        /// <param name="memoryData">デバイス値</param>
        /// <returns>変換後の値</returns>
        public virtual string MemoryDataToCellValue(ProjectInfo.Project.DeviceMemoryData memoryData)
        {
            string result = string.Empty;
            int bitOffset = memoryData.Device.NoSet.BitOffset;
            byte[] byteArray = memoryData.ToByteArray();
            // Single-bit and bit-word displays show only the bit at bitOffset. The checks below
            // overwrite result only for the Bits and Word types.
            if (ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit == this.Mapper.DisplayType.DispType || ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == this.Mapper.DisplayType.DispType)
            {
                result = this.BitToString(byteArray, bitOffset);
            }

            if (ProjectInfo.Project.DisplayTypeData.DispTypeBits == this.Mapper.DisplayType.DispType)
            {
                result = this._4BitToString(byteArray, bitOffset);
            }
            else if (ProjectInfo.Project.DisplayTypeData.DispTypeWord == this.Mapper.DisplayType.DispType)
            {
                // The Word display goes through the same shift-then-convert path as
                // MemoryDataToNumber.
                result = ByteArrayToNumber(byteArray, bitOffset);
            }

            return result;
        }

        /// <summary>
        /// ビットデバイス値を4Bitに変換する
        /// </summary>
        /// <param name="byteArray">ビット配分</param>
        /// <param name="bitOffset">ビットDevice先頭ビット位置</param>
        /// <returns>変換後の値</returns>
        protected string _4BitToString(byte[] byteArray, int bitOffset)
        {
            string result = string.Empty;
            // Reads the bits in the same order StringTo4Bit writes them, so a shown string typed
            // back restores the same bits. For example, byte 0x01 at offset 0 shows "0001" with F0
            // order and "1000" otherwise.
            if (ProjectInfo.Project.DisplayTypeData.BitOrderTypeF0 == this.Mapper.DisplayType.BitOrderType)
            {
                for (int iLoopCnt = 3; iLoopCnt >= 0; iLoopCnt--)
                {
                    result += BitToString(byteArray, bitOffset + iLoopCnt);
                }
            }
            else
            {
                for (int iLoopCnt = 0; iLoopCnt < 4; iLoopCnt++)
                {
                    result += BitToString(byteArray, bitOffset + iLoopCnt);
                }
            }
            return result;
        }

        /// <summary>
        /// ビットデバイス値を表示形式に変換する
        /// </summary>
        /// <param name="byteArray">値</param>
        /// <param name="bitOffset">ビットDevice先頭ビット位置</param>
        /// <returns>変換後の値</returns>
        protected string BitToString(byte[] byteArray, int bitOffset)
        {
            // A bit past the end of the array yields "" rather than an exception, so a 4-bit
            // string near the end can be shorter than four characters.
            if (byteArray.Length <= bitOffset / 8)
            {
                return "";
            }
            return ((byteArray[bitOffset / 8] & (1 << (bitOffset % 8))) == 0) ? "0" : "1";
        }

        /// <summary>
        /// デバイス値をCell表示用文字列に変換する
        /// </summary>
        /// <param name="memoryData">値(計算のため先頭にビットシフト適用すること)</param>
        /// <returns>変換後の値</returns>
        public string MemoryDataToNumber(ProjectInfo.Project.DeviceMemoryData memoryData)
        {
            return ByteArrayToNumber(memoryData.ToByteArray(), memoryData.Device.NoSet.BitOffset);
        }

        /// <summary>
        /// デバイス値をCell表示用数値文字列に変換する
        /// </summary>
        /// <param name="byteArray">値バイト配列</param>
        /// <param name="bitOffset">ビットDevice先頭ビット位置</param>
        /// <returns>変換後の値</returns>
        protected virtual string ByteArrayToNumber(byte[] byteArray, int bitOffset)
        {
            // After the shift, BitConverter reads from index 0 in the machine's byte order.
            byteArray = GetBitShiftedByteArray(byteArray, bitOffset);
            string result = string.Empty;
            // BitConverter throws ArgumentException, or its subclass ArgumentOutOfRangeException,
            // when the shifted array is too short for the width, for example 3 bytes for a 32-bit
            // value. That case yields an empty string, as does an unmatched data type.
            try
            {
                if (ProjectInfo.Project.DisplayTypeData.DataType16Bit == Mapper.DisplayType.DataType)
                {
                    result = BitConverter.ToInt16(byteArray, 0).ToString(this.Mapper.Format);
                }
                if (ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit == Mapper.DisplayType.DataType)
                {
                    result = BitConverter.ToUInt16(byteArray, 0).ToString(this.Mapper.Format);
                }
                else if (ProjectInfo.Project.DisplayTypeData.DataType32Bit == Mapper.DisplayType.DataType)
                {
                    result = BitConverter.ToInt32(byteArray, 0).ToString(this.Mapper.Format);
                }
                else if (ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit == Mapper.DisplayType.DataType)
                {
                    result = BitConverter.ToUInt32(byteArray, 0).ToString(this.Mapper.Format);
                }
                else if (ProjectInfo.Project.DisplayTypeData.DataType64Bit == Mapper.DisplayType.DataType)
                {
                    result = BitConverter.ToInt64(byteArray, 0).ToString(this.Mapper.Format);
                }
                else if (ProjectInfo.Project.DisplayTypeData.DataTypeU64Bit == Mapper.DisplayType.DataType)
                {
                    result = BitConverter.ToUInt64(byteArray, 0).ToString(this.Mapper.Format);
                }
                else if (ProjectInfo.Project.DisplayTypeData.DataType32Real == Mapper.DisplayType.DataType)
                {
                    // Real values also pass Mapper.NumberFormat as the format provider, which sets
                    // symbols such as the decimal separator.
                    result = BitConverter.ToSingle(byteArray, 0).ToString(this.Mapper.Format, this.Mapper.NumberFormat);
                }
                else if (ProjectInfo.Project.DisplayTypeData.DataType64Real == Mapper.DisplayType.DataType)
                {
                    result = BitConverter.ToDouble(byteArray, 0).ToString(this.Mapper.Format, this.Mapper.NumberFormat);
                }
            }
            catch (ArgumentException)
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// デバイス値をCell表示用文字列に変換する
        /// </summary>
        /// <param name="memoryData">値(計算のため先頭にビットシフト適用すること)</param>
        /// <returns>変換後の値</returns>
        public string MemoryDataToText(ProjectInfo.Project.DeviceMemoryData memoryData)
        {
            byte[] byteArray = memoryData.ToByteArray();

            // The bit offset is turned into a byte offset, and single-bit devices always start at
            // byte 0. With LineWords 4 and bit offset 16, bytes 2 through 9 are copied. Array.Copy
            // throws if the memory is shorter than offset+len.
            int offset = memoryData.Device.NoSet.BitOffset / 8;
            if (this.Mapper.DeviceBitCount == 1)
            {
                offset = 0;
            }
            int len = this.Mapper.LineWords * 2;
            byte[] outBytes = new byte[len];
            Array.Copy(byteArray, offset, outBytes, 0, len);

            string copiedtext = string.Empty;

            // If the text type is neither String nor Unicode, copiedtext stays empty and so does
            // the result.
            if (ProjectInfo.Project.DisplayTypeData.TextTypeString == this.Mapper.DisplayType.TextType)
            {
                copiedtext = Encoding.Default.GetString(outBytes);
            }
            else if (ProjectInfo.Project.DisplayTypeData.TextTypeUnicode == this.Mapper.DisplayType.TextType)
            {
                copiedtext = Encoding.Unicode.GetString(outBytes);
            }

            string result = string.Empty;
            // Control characters, including NUL padding, become "." so each decoded character
            // keeps one visible position.
            foreach (char ch in copiedtext)
            {
                if (char.IsControl(ch))
                {
                    result += ".";
                    continue;
                }
                result += ch.ToString();
            }
            return result;
        }

        /// <summary>
        /// 文字列をデバイス値に設定する
        /// </summary>
        /// <param name="value">文字列</param>
        /// <param name="memoryData">設定先デバイス値</param>
        /// <returns>True：正常終了</returns>
        public bool TextToMemoryData(string value, ProjectInfo.Project.DeviceMemoryData memoryData)
        {
            List<byte> txtBytes = null;
            if (ProjectInfo.Project.DisplayTypeData.TextTypeString == this.Mapper.DisplayType.TextType)
            {
                txtBytes = new List<byte>(Encoding.Default.GetBytes(value));
            }
            else if (ProjectInfo.Project.DisplayTypeData.TextTypeUnicode == this.Mapper.DisplayType.TextType)
            {
                txtBytes = new List<byte>(Encoding.Unicode.GetBytes(value));
            }
            // An odd byte count gets a trailing zero so the write covers whole 16-bit words, so 3
            // bytes become 4. Unicode (UTF-16) output is always even already.
            if (txtBytes.Count % 2 != 0)
            {
                txtBytes.Add(0);
            }
            // The bytes are written starting at the device bit offset, and the method reports
            // success without checking the result of the write.
            memoryData.FromShiftedByteArray(txtBytes.ToArray(), memoryData.Device.NoSet.BitOffset);
            return true;
        }

        /// <summary>
        /// ビットシフトさせたデバイス値バイト配列に変換する
        /// </summary>
        /// <param name="byteArray">値バイト配列</param>
        /// <param name="shiftCnt">ビットシフト数</param>
        /// <returns>変換後の値</returns>
        protected byte[] GetBitShiftedByteArray(byte[] byteArray, int shiftCnt)
        {
            // A shift of 8 or more drops byte 0, and the rest is reduced modulo 8. For example, a
            // shift of 10 skips byte 0 and shifts by 2, so the output has one byte fewer than the
            // input.
            int loopStart = (8 <= shiftCnt) ? 1 : 0;
            shiftCnt = shiftCnt % 8;

            List<byte> outBytes = new List<byte>();
            for (int i = loopStart; i < byteArray.Length; i++)
            {
                if (shiftCnt == 0)
                {
                    outBytes.Add(byteArray[i]);
                }
                else
                {
                    // Each output byte takes the high bits of byte i and fills its top bits from
                    // the low bits of byte i+1. The last byte gets zeros on top. For example,
                    // {0xF0,0x0F} shifted by 4 gives {0xFF,0x00}.
                    byte chByte = (byte)(byteArray[i] >> shiftCnt);
                    if (byteArray.Length - 1 != i)
                    {
                        chByte |= (byte)(byteArray[i + 1] << (8 - shiftCnt));
                    }
                    outBytes.Add(chByte);
                }
            }
            return outBytes.ToArray();
        }
    }
}
