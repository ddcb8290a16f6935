/*
 * Converts values between the parameter editor's text and the raw data exchanged with a device for
 * the numbered PVD data types. _convTextToBinary parses text into a list of integers, one per
 * value for numeric types or one per 16-bit word for strings. It reports parse problems as
 * ReturnCode values instead of exceptions. _convBinalyToText reads the same types back from a byte
 * buffer. Both use the invariant culture, so decimal points and digits do not depend on the user's
 * locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public partial class PVDCommDeviceController
    {
        /// <summary>
        /// エディタの値(テキスト)をデバイスに書く値へ変換する。データタイプは PVD の型
        /// (1 BOOL, 2 WORD, 3 DWORD, 4 INT, 5 DINT, 6 REAL, 7 LREAL, 8 TIME, 9 STRING, 10 WSTRING):
        /// 数値型は 1 値、文字列型は GetDeviceRegisterNum 個のワード(1 ワード 2 バイト)になる。
        /// </summary>
        private ReturnCode _convTextToBinary(string szText, UInt32 dwDataType, UInt32 dwDataSize, ref List<UInt64> lstValue)
        {
            // Each case adds to the list only after its value is fully checked, so on every
            // failure return the cleared list stays empty.
            lstValue.Clear();
            string text = (szText ?? string.Empty).Trim();
            CultureInfo inv = CultureInfo.InvariantCulture;
            try
            {
                switch (dwDataType)
                {
                    case 1:
                        // Only 1/0 and TRUE/FALSE in any letter case are accepted; anything else,
                        // such as "yes", is refused.
                        if (text == "1" || string.Equals(text, "TRUE", StringComparison.OrdinalIgnoreCase)) lstValue.Add(1);
                        else if (text == "0" || string.Equals(text, "FALSE", StringComparison.OrdinalIgnoreCase)) lstValue.Add(0);
                        else return ReturnCode.CommParameterInvalid;
                        break;
                    case 2: lstValue.Add(ushort.Parse(text, inv)); break;
                    case 3: lstValue.Add(uint.Parse(text, inv)); break;
                    // Signed types keep their bit pattern: "-1" is stored as 0xFFFF, while
                    // out-of-range text such as "40000" throws OverflowException and is refused.
                    case 4: lstValue.Add((ushort)short.Parse(text, inv)); break;
                    case 5: lstValue.Add((uint)int.Parse(text, inv)); break;
                    // REAL and LREAL store the IEEE bits of the parsed number; 1.0, for example,
                    // becomes 0x3F800000.
                    case 6: lstValue.Add(BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(text, inv)), 0)); break;
                    case 7: lstValue.Add(BitConverter.ToUInt64(BitConverter.GetBytes(double.Parse(text, inv)), 0)); break;
                    case 8:
                        UInt64 ulTime = 0;
                        // Time text goes through _convTextToTime, and its return code is passed on
                        // unchanged when it fails.
                        ReturnCode rc = _convTextToTime(text, ref ulTime);
                        if (ReturnCode.Succeed != rc) return rc;
                        lstValue.Add(ulTime);
                        break;
                    case 9:
                    case 10:
                        int nWords = GetDeviceRegisterNum(dwDataType, dwDataSize);
                        // Strings use the untrimmed text, so leading and trailing spaces are kept;
                        // STRING is encoded as UTF-8 and WSTRING as UTF-16.
                        byte[] bytes = (dwDataType == 9 ? Encoding.UTF8 : Encoding.Unicode).GetBytes(szText ?? string.Empty);
                        // Text longer than the register space is refused, and shorter text is
                        // padded with zero words.
                        if (bytes.Length > nWords * 2) return ReturnCode.CommParameterInvalid;
                        for (int i = 0; i < nWords; ++i)
                        {
                            int lo = 2 * i < bytes.Length ? bytes[2 * i] : 0;
                            int hi = 2 * i + 1 < bytes.Length ? bytes[2 * i + 1] : 0;
                            // Packs two bytes per word, first byte low: UTF-8 "AB" (0x41, 0x42)
                            // gives the word 0x4241.
                            lstValue.Add((UInt64)(lo | (hi << 8)));
                        }
                        break;
                    default:
                        // An unknown data type is reported as an internal error rather than as a
                        // bad parameter.
                        return ReturnCode.InternalError;
                }
            }
            catch (FormatException)
            {
                return ReturnCode.CommParameterInvalid;
            }
            catch (OverflowException)
            {
                return ReturnCode.CommParameterInvalid;
            }
            return ReturnCode.Succeed;
        }

        /// <summary>
        /// デバイスから読んだ値(GetValue のバイト列、リトルエンディアン)をテキストへ変換する。
        /// 文字列型は最初の NUL までを文字列とする。
        /// </summary>
        private void _convBinalyToText(byte[] byBuf, UInt32 dwDataType, ref string szValue)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            // An unknown data type leaves szValue as it was passed in.
            switch (dwDataType)
            {
                // BOOL reads as "1" for any non-zero 16-bit value.
                case 1: szValue = (BitConverter.ToUInt16(byBuf, 0) != 0) ? "1" : "0"; break;
                case 2: szValue = BitConverter.ToUInt16(byBuf, 0).ToString(inv); break;
                case 3: szValue = BitConverter.ToUInt32(byBuf, 0).ToString(inv); break;
                case 4: szValue = BitConverter.ToInt16(byBuf, 0).ToString(inv); break;
                case 5: szValue = BitConverter.ToInt32(byBuf, 0).ToString(inv); break;
                case 6: szValue = BitConverter.ToSingle(byBuf, 0).ToString(inv); break;
                case 7: szValue = BitConverter.ToDouble(byBuf, 0).ToString(inv); break;
                // TIME is read as a signed 32-bit value, although the text side produces a 64-bit
                // value.
                case 8: _ConvTimeToText(BitConverter.ToInt32(byBuf, 0), ref szValue); break;
                case 9:
                case 10:
                    // The whole buffer is decoded and cut at the first NUL, so the zero padding
                    // written by _convTextToBinary is dropped.
                    string text = (dwDataType == 9 ? Encoding.UTF8 : Encoding.Unicode).GetString(byBuf);
                    int end = text.IndexOf('\0');
                    szValue = end < 0 ? text : text.Substring(0, end);
                    break;
            }
        }
    }
}
