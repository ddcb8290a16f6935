/*
 * Value type for an array index range given by its lowest index and element count, compared by
 * both fields.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 配列の添え字レンジを表す。添え字は整数。
    /// </summary>
    public class IndexRange
    {
        /// <summary>
        /// Empty range: lowest index 0 and no elements.
        /// </summary>
        public IndexRange()
            : this(0, 0)
        {
        }

        /// <summary>
        /// Zero-based range, so size 10 covers indices 0 to 9.
        /// </summary>
        public IndexRange(long size)
            : this(0, size)
        {
        }

        /// <summary>
        /// 最小値および要素数を限定したコンストラクタ。
        /// </summary>
        /// <param name="minIndex">要素の最小値。最小添え字ともいう。</param>
        /// <param name="size">要素数</param>
        public IndexRange(long minIndex, long size)
        {
            MinIndex = minIndex;
            Size = size;
        }

        /// <summary>
        /// 最小添え字
        /// </summary>
        public long MinIndex { get; set; }

        /// <summary>
        /// 要素数
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            // XOR of the two hashes is symmetric, so (0,10) and (10,0) get the same hash; Equals
            // still tells them apart.
            return MinIndex.GetHashCode() ^ Size.GetHashCode();
        }

        /// <summary>
        /// 同値性を判定
        /// <param name="obj">比較対象</param>
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null or non-IndexRange argument falls through to false.
            IndexRange range = obj as IndexRange;
            if (range != null)
            {
                if (MinIndex.Equals(range.MinIndex))
                {
                    return Size.Equals(range.Size);
                }
            }
            return false;
        }
    }
}
