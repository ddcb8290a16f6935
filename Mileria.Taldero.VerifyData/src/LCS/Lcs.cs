using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.LCS
{
    /// <summary>
    /// LongestCommonSubsequence
    /// </summary>
    public class Lcs<Type>
    {
        /// <summary>
        /// Delegate for LCSCompare
        /// </summary>
        /// <param name="srcItem">source item</param>
        /// <param name="destItem">destination item</param>
        /// <returns>Comparison result(True:Match,False:Unmatch)</returns>
        public delegate bool DelegateLcsCompare(Type srcItem, Type destItem);

        /// <summary>
        /// LCSCompare delegate object
        /// </summary>
        private DelegateLcsCompare CompareMethod;

        /// <summary>
        /// Result Longest Comparison subsequence
        /// </summary>
        public CompResult Result;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="compareMethod">delegate object for compare(for Type)</param>
        public Lcs(DelegateLcsCompare compareMethod)
        {
            this.CompareMethod = compareMethod;
        }

        /// <summary>
        /// Execute Longest Comparison subsequence
        /// </summary>
        /// <param name="srcList">source list</param>
        /// <param name="destList">destination list</param>
        /// <returns>
        /// response for Exec
        /// <para>0:Success -1:Error</para></returns>
        public int Exec(List<Type> srcList, List<Type> destList)
        {
            // This finds the longest contiguous run of equal items, not a gapped subsequence. The
            // start and length go in Result.
            this.Result = new CompResult(0, 0, 0);
            for (var srcIndex = 0; srcIndex < srcList.Count; srcIndex++)
            {
                // Once the best run found is longer than what remains of the source, no later
                // start can beat it.
                if (this.Result.Count > (srcList.Count - srcIndex))
                {
                    break;
                }

                for (var destIndex = 0; destIndex < destList.Count; destIndex++)
                {
                    if (this.Result.Count > (destList.Count - destIndex))
                    {
                        break;
                    }

                    var count = 0;
                    // The run is extended while items match. The two bounds checks stop it at the
                    // end of either list, so the indexing never runs past the end.
                    while (this.CompareMethod(srcList[srcIndex + count], destList[destIndex + count]))
                    {
                        //match
                        count++;

                        if ((srcIndex + count) >= srcList.Count)
                        {
                            break;
                        }
                        if ((destIndex + count) >= destList.Count)
                        {
                            break;
                        }
                    }
                    // Only a strictly longer run replaces the stored one, so among equal-length
                    // runs the earliest found is kept.
                    this.UpdateResult(srcIndex, destIndex, count);
                }
            }

            // It always returns 0. Empty lists leave Result at zero.
            return 0;
        }

        /// <summary>
        /// Update Result
        /// <para>If the number of matches is greater than the value held in the member,</para>
        /// <para>Save position information for the size comparison results</para>
        /// </summary>
        /// <param name="srcIdx">Source index</param>
        /// <param name="destIdx">Destination index</param>
        /// <param name="count">number of matches</param>
        private void UpdateResult(int srcIdx, int destIdx, int count)
        {
            if (count > this.Result.Count)
            {
                this.Result.SrcIdx = srcIdx;
                this.Result.DestIdx = destIdx;
                this.Result.Count = count;
            }
        }

        /// <summary>
        /// Result of LCS
        /// </summary>
        public struct CompResult
        {
            /// <summary>
            /// index of source
            /// </summary>
            public int SrcIdx;
            /// <summary>
            /// index of detination
            /// </summary>
            public int DestIdx;
            /// <summary>
            /// matching count
            /// </summary>
            public int Count;

            /// <summary>
            /// Constructor for comparison LCS result data structure
            /// </summary>
            /// <param name="srcIdx">Source index</param>
            /// <param name="destIdx">Destination index</param>
            /// <param name="count">Number of matches</param>
            public CompResult(int srcIdx, int destIdx, int count)
            {
                this.SrcIdx = srcIdx;
                this.DestIdx = destIdx;
                this.Count = count;
            }
        }
    }
}
