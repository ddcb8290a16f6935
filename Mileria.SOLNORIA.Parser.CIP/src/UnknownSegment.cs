using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Unknown segment.
    /// </summary>
    public class UnknownSegment : SegmentBase
    {
        #region Constructor & Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UnknownSegment"/> class.
        /// </summary>
        protected UnknownSegment()
        {
        }

        #endregion

        #region internal Method

        /// <summary>
        /// Create a instance of <see cref="UnknownSegment"/> class.
        /// </summary>
        /// <param name="epathField">EPATH field.</param>
        /// <param name="targetIndex">Target index.</param>
        /// <param name="nextIndex">Next index.</param>
        /// <returns>New instance of <see cref="UnknownSegment"/> class.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        public static UnknownSegment CreateInstance(string[] epathField, int targetIndex, out int nextIndex )
        {
            // Set before the try, so the caller's loop stops even when this returns null.
            nextIndex = epathField.Length;

            UnknownSegment ret = null;

            try
            {
                ret = new UnknownSegment();
                ret.Type = SegmentTypes.Unknown;

                // The segment takes every token from targetIndex to the end; for 5 tokens at index
                // 2 it holds 3.
                int length = epathField.Length - targetIndex;
                string[] segmentValue = new string[length];

                Array.Copy(epathField, targetIndex, segmentValue, 0, length);

                ret.SetSource(segmentValue.ToList());
            }
            catch
            {
                return null;
            }

            return ret;
        }

        #endregion
    }
}
