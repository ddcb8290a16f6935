/*
 * Parses one logical segment out of an EPATH that has already been split into one string per byte
 * field. It reads the segment header byte to get the logical type and value width, works out how
 * many fields the segment spans, and then either decodes the value bytes or records a parameter
 * reference in their place. CreateInstance drives this through GetSegmentSize, GetValueSize,
 * GetRefParamType and ByteArrayToValue. It reports through nextIndex where the following segment
 * starts, and on any failure it returns null with nextIndex set to the field count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// 論理セグメントを表すクラスです。
    /// </summary>
    public class LogicalSegment : SegmentBase
    {
        /// <summary>
        /// 論理セグメント内のセグメントリンクで参照可能パラメータを見つけるときに使用する文字列を表すフィールドです。
        /// </summary>
        public static readonly String LINK_PARAM = "Param";

        /// <summary>
        /// 論理セグメント内のセグメントリンクで代理参照可能パラメータを見つけるときに使用する文字列を表すフィールドです。
        /// </summary>
        public static readonly String LINK_PROXYPARAM = "ProxyParam";

        /// <summary>
        /// 論理セグメント内のセグメントリンクで参照可能パラメータを見つける際に使われる開始かっこを表すフィールドです。
        /// </summary>
        public static readonly String KAKKO_START = "[";

        /// <summary>
        /// 論理セグメント内のセグメントリンクで参照可能パラメータを見つける際に使われる終了かっこを表すフィールドです。
        /// </summary>
        public static readonly String KAKKO_END = "]";

        /// <summary>
        /// 論理セグメントのプロパティです。
        /// </summary>
        public LogicalData Data
        {
            get
            {
                return m_cData;
            }
        }
        /// <summary>
        /// Created only inside CreateInstance; its properties are filled in step by step as the
        /// header and value are decoded, and Data exposes it without a setter.
        /// </summary>
        private LogicalData m_cData;

        /// <summary>
        /// 論理セグメントを表すインスタンスを生成します。
        /// </summary>
        protected LogicalSegment()
        {
            // Every logical segment gets this type here, because SegmentBase starts at Unknown and
            // its setter is protected.
            this.Type = SegmentTypes.Logical;
        }

        /// <summary>
        /// セグメントを表すインスタンスを生成します。
        /// </summary>
        /// <param name="type">新しいインスタンスに適用する詰め方です。</param>
        /// <param name="bySegHead">新しいインスタンスに適用するセグメントヘッダです。</param>
        /// <param name="epathField">新しいインスタンスに適用するEPATHを連想配列ごとに分解した文字列のコレクションです。</param>
        /// <param name="targetIndex">新しいインスタンスに適用するEPATHのセグメントの先頭位置を示すインデックスです。</param>
        /// <param name="nextIndex">EPATHの次のセグメントの先頭位置を示すインデックスです。</param>
        /// <returns>正常時は生成したインスタンス、そうでなければnullを返します。</returns>
        public static SegmentBase CreateInstance(DataTypes type, byte bySegHead, String[] epathField, int targetIndex, out int nextIndex)
        {
            // Set before any work, so every early return leaves the caller at the end of the
            // fields with no further segment to read.
            nextIndex = epathField.Length;
            LogicalSegment newData = null;
            try
            {
                newData = new LogicalSegment();
                newData.m_cData = new LogicalData();

                // The two masks split the header independently: a header of 0x25 gives type 0x25 &
                // 0x1C = 0x04 (Instance) and format 0x25 & 0x03 = 0x01 (Format16). Masked values
                // that have no enum member, such as 0x08, still cast without error.
                LogicalData.LogicalTypes logicalType = (LogicalData.LogicalTypes)(byte)(bySegHead & LogicalData.LOGICAL_TYPE_FILTERBIT);
                newData.m_cData.LogicalType = logicalType;
                LogicalData.LogicalFormats logicalFormat = (LogicalData.LogicalFormats)(byte)(bySegHead & LogicalData.LOGICAL_FORMAT_FILTERBIT);
                newData.m_cData.LogicalFormat = logicalFormat;

                // The value sits at the tail of the segment, after the header and any extended or
                // pad byte: a Padded Format16 ClassID segment has size 4 and value size 2, so the
                // value starts two fields after targetIndex.
                int segmentSize = GetSegmentSize(type, logicalType, logicalFormat);
                int valueSize = GetValueSize(logicalFormat);
                int valuePosition = targetIndex + (segmentSize - valueSize);

                // 参照可能パラメータかを判定する
                String strTargetValue = epathField[valuePosition];
                // Only the first value field is inspected, so a reference written there stands in
                // for all of the value bytes.
                LogicalData.RefParamType refParamType = GetRefParamType(strTargetValue);
                newData.m_cData.RefType = refParamType;
                if (LogicalData.RefParamType.PrivateRef == refParamType || LogicalData.RefParamType.ShareRef == refParamType)
                {
                    // A reference token takes a single field, so the segment ends right after it
                    // even when the format calls for two or four value bytes: Packed Format32
                    // starting at index 0 covers fields 0 and 1, and nextIndex becomes 2.
                    nextIndex = valuePosition + 1;
                    segmentSize = nextIndex - targetIndex;
                    String[] saTemp = new String[segmentSize];
                    Array.Copy(epathField, targetIndex, saTemp, 0, segmentSize);
                    newData.SetSource(saTemp.ToList());

                    // 参照住所とするため、かっこを取り除いた値を保持する
                    String strKey = strTargetValue.TrimStart(KAKKO_START[0]).TrimEnd(KAKKO_END[0]);
                    // Trimming removes any leading '[' and trailing ']' characters, so "[Param3]"
                    // becomes "Param3", while a shared reference has no brackets and is kept as
                    // written; Value stays 0 on this path.
                    newData.m_cData.RefParamKey = strKey;
                }
                else
                {
                    // A literal value keeps the full computed size, and the copied fields,
                    // including header and pad fields, become Source.
                    nextIndex = targetIndex + segmentSize;
                    String[] saTemp = new String[segmentSize];
                    Array.Copy(epathField, targetIndex, saTemp, 0, segmentSize);
                    newData.SetSource(saTemp.ToList());

                    // 論理値を算出
                    List<byte> listValue = new List<byte>();
                    byte byWork = 0;
                    // Only the trailing valueSize fields are parsed, each as bare hex digits; a
                    // field such as "0x12" or "G1" fails and rejects the whole segment.
                    for (int nLoop = segmentSize - valueSize; nLoop < saTemp.Length; ++nLoop)
                    {
                        if (false == Byte.TryParse(saTemp[nLoop], System.Globalization.NumberStyles.HexNumber,
                            System.Globalization.CultureInfo.InvariantCulture, out byWork))
                        {
                            nextIndex = epathField.Length;
                            return null;
                        }
                        listValue.Add(byWork);
                    }
                    UInt32 ulValue = 0;
                    // The first value field becomes the lowest byte: the fields "34","12" give
                    // 0x1234 (4660).
                    if (false == ByteArrayToValue(listValue.ToArray(), out ulValue))
                    {
                        nextIndex = epathField.Length;
                        return null;
                    }
                    newData.m_cData.Value = ulValue;
                }
            }
            catch
            {
                // Reached, for example, when the fields end before the computed segment size and
                // an index goes out of range.
                nextIndex = epathField.Length;
                return null;
            }
            return newData;
        }

        /// <summary>
        /// 論理セグメントの長さを算出する関数です。
        /// </summary>
        /// <param name="type">算出する論理セグメントの詰め方です。</param>
        /// <param name="eLogicalType">算出する論理セグメントの解釈方法を示す値です。</param>
        /// <param name="eLogicalFormat">算出する論理セグメントの値の長さを示す値です。</param>
        /// <returns>論理セグメントの長さのバイト数です。</returns>
        public static int GetSegmentSize(DataTypes type, LogicalData.LogicalTypes eLogicalType, LogicalData.LogicalFormats eLogicalFormat)
        {
            // Starts at one for the header byte itself.
            int nResult = 1;

            // 論理値のセグメントの長さを計算する
            nResult += GetValueSize(eLogicalFormat);

            // 拡張論理セグメント？
            if (LogicalData.LogicalTypes.ExtendedLogical == eLogicalType)
            {
                nResult++;
            }

            // 詰め方が偶数の場合、奇数との帳尻を合わせるために追加
            if (DataTypes.Padded == type)
            {
                // Under Padded, an ExtendedLogical segment gains the pad field only with Format8
                // (1+1+1+1 = 4), while its Format16 form stays at 1+2+1 = 4. Other types gain it
                // only with Format16 or Format32, so ClassID Format8 stays at 2 and ClassID
                // Format32 becomes 1+4+1 = 6.
                if (LogicalData.LogicalTypes.ExtendedLogical == eLogicalType)
                {
                    if (((byte)eLogicalFormat) == (byte)LogicalData.LogicalFormats.Format8)
                    {
                        nResult++;
                    }
                }
                else if (LogicalData.LogicalFormats.Format16 == eLogicalFormat
                    || LogicalData.LogicalFormats.Format32 == eLogicalFormat)
                {
                    nResult++;
                }
            }
            return nResult;
        }

        /// <summary>
        /// 論理セグメントの値の長さを算出する関数です。
        /// </summary>
        /// <param name="eLogicalFormat">算出する論理セグメントの値の長さを示す値です。</param>
        /// <returns>論理セグメントの値の長さのバイト数です。</returns>
        public static int GetValueSize(LogicalData.LogicalFormats eLogicalFormat)
        {
            int nResult = 0;

            switch (eLogicalFormat)
            {
                case LogicalData.LogicalFormats.Format8:
                    nResult = 1;
                    break;
                case LogicalData.LogicalFormats.Format16:
                    nResult = 2;
                    break;
                case LogicalData.LogicalFormats.Format32:
                    nResult = 4;
                    break;
                // Reserved, or any value outside the enum, yields 0, which leaves a segment of
                // only the header plus any extended or pad byte.
                default:
                    break;
            }
            return nResult;
        }

        /// <summary>
        /// 参照可能パラメータの論理セグメントの種類を取得する関数です。
        /// </summary>
        /// <param name="value">参照可能パラメータか判定したい文字列です。。</param>
        /// <returns>論理セグメントの種類です。</returns>
        public static LogicalData.RefParamType GetRefParamType(String value)
        {
            // Matching is by case-insensitive substring, and since "ProxyParam" itself contains
            // "Param", any text containing "param" passes the first test.
            LogicalData.RefParamType logicalRefType = LogicalData.RefParamType.NonRef;

            // 参照可能パラメータかを判定する
            if ((-1 == value.IndexOf(LINK_PARAM, StringComparison.OrdinalIgnoreCase))
                && (-1 == value.IndexOf(LINK_PROXYPARAM, StringComparison.OrdinalIgnoreCase)))
            {
                logicalRefType = LogicalData.RefParamType.NonRef;
            }
            else if (value.StartsWith(KAKKO_START, StringComparison.OrdinalIgnoreCase) && value.EndsWith(KAKKO_END, StringComparison.OrdinalIgnoreCase))
            {
                logicalRefType = LogicalData.RefParamType.PrivateRef;
            }
            else if (value.StartsWith(KAKKO_START, StringComparison.OrdinalIgnoreCase) || value.EndsWith(KAKKO_END, StringComparison.OrdinalIgnoreCase))
            {
                // Brackets at both ends mean a private reference, at one end only mean no
                // reference, and none mean a shared one. For example "[Param1]" is PrivateRef,
                // "Param1" is ShareRef, "[Param1" is NonRef, and a hex byte such as "1F" is
                // NonRef.
                logicalRefType = LogicalData.RefParamType.NonRef;
            }
            else
            {
                logicalRefType = LogicalData.RefParamType.ShareRef;
            }

            return logicalRefType;
        }

        /// <summary>
        /// バイト配列を値に変換する関数です。
        /// </summary>
        /// <param name="byteAry">バイト配列です。</param>
        /// <param name="value">変換した値です。</param>
        /// <returns>成功時はtrue、そうでなければfalseを返します。</returns>
        private static bool ByteArrayToValue(Byte[] byteAry, out UInt32 value)
        {
            // Reverses the array in place, joins it as contiguous hex text and parses that as a
            // 32-bit number: input bytes 78 56 34 12 become the text "12345678". More than four
            // bytes overflow, and the parse then returns false.
            value = 0;
            try
            {
                // リトルエンディアンに変換
                Array.Reverse(byteAry);
                return UInt32.TryParse(BitConverter.ToString(byteAry).Replace("-", string.Empty),
                                System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value);
            }
            catch
            {
                return false;
            }
        }
    }
}
