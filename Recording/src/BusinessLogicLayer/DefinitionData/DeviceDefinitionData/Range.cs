/*
 * Describes the inclusive run of Point numbers starting at LowerBound and tests membership;
 * UpperBound is computed once, and null marks an empty or unrepresentable range.
 */
using System;

namespace Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData
{
    /// <summary>指定されたレンジを表すクラスです。</summary>
    internal class Range
    {
        /// <summary>上限値</summary>
        private readonly uint? upperBound;

        /// <summary>下限値を取得します。</summary>
        /// <value>下限値</value>
        public uint LowerBound { get; }

        /// <summary>何番目から取得するかを取得します。</summary>
        /// <value>何番目から取得するか</value>
        public uint Point { get; }

        /// <summary>何番目までのデータが取得できるかを取得します。</summary>
        /// <value>何番目か</value>
        public uint? UpperBound => upperBound;

        /// <summary>指定値からレンジを指定し初期化します。</summary>
        /// <param name="lowerBound">下限値</param>
        /// <param name="point">何番目から取得するか</param>
        public Range(uint lowerBound, uint point)
        {
            this.LowerBound = lowerBound;
            this.Point = point;

            // Point 0 means no values; without this check point - 1 would wrap to uint.MaxValue.
            if (point == 0)
            {
                this.upperBound = null;
                return;
            }

            // Example: 10 and 5 give 14. A sum past uint.MaxValue wraps in an unchecked context
            // and lands below lowerBound, which the test catches.
            var tmp = lowerBound + (point - 1);
            if (tmp < lowerBound)
            {
                this.upperBound = null;
                return;
            }

            this.upperBound = tmp;
        }

        /// <summary>
        /// Both ends inclusive: with 10 to 14, 10 and 14 pass and 15 fails; a null bound always
        /// returns false.
        /// </summary>
        public bool IsWithinRange(uint no)
        {
            if (this.UpperBound == null)
            {
                return false;
            }
            else if ((this.LowerBound <= no) && (no <= this.UpperBound))
            {
                return true;
            }

            return false;
        }
    }
}
