/*
 * Wraps everything from a given field to the end of an EPATH as one segment of unknown type,
 * without interpreting its contents. nextIndex is always the field count, so no segment follows
 * it.
 */
using System;
using System.Linq;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// 論理セグメント以外のセグメントを表すクラスです。
    /// </summary>
    public class UnknownSegment : SegmentBase
    {
        protected UnknownSegment()
        {
        }

        /// <summary>
        /// セグメントを表すインスタンスを生成します。
        /// </summary>
        /// <param name="epathField">新しいインスタンスに適用するEPATHを連想配列ごとに分解した文字列のコレクションです。</param>
        /// <param name="targetIndex">新しいインスタンスに適用するEPATHのセグメントの先頭位置を示すインデックスです。</param>
        /// <param name="nextIndex">EPATHの次のセグメントの先頭位置を示すインデックスです。</param>
        /// <returns>正常時は生成したインスタンス、そうでなければnullを返します。</returns>
        public static UnknownSegment CreateInstance(String[] epathField, int targetIndex, out int nextIndex)
        {
            // Set before the try, so a failure also leaves the caller at the end of the fields.
            nextIndex = epathField.Length;
            UnknownSegment newData = null;
            try
            {
                newData = new UnknownSegment();
                newData.Type = SegmentTypes.Unknown;

                // All remaining fields are taken: eight fields starting at index 5 give a
                // three-field Source, and a start equal to the field count gives an empty one. A
                // start beyond the count makes the size negative, the array creation throws, and
                // null is returned.
                int segmentSize = epathField.Length - targetIndex;
                String[] saTemp = new String[segmentSize];
                Array.Copy(epathField, targetIndex, saTemp, 0, segmentSize);
                newData.SetSource(saTemp.ToList());
            }
            catch
            {
                return null;
            }
            return newData;
        }
    }
}
