/*
 * Sorts SCObject items by DrawOrder read as unsigned, then by ObjectID, with nulls placed after
 * objects that share their key.
 */
namespace syroBex.Navigator.FXVUnitConfig
{
    using syroBex.Navigator.Config.MSFData;
    using System.Collections.Generic;

    public class OrderDuplicationCompare : IComparer<SCObject>
    {
        public int Compare(SCObject objA, SCObject objB)
        {
            // Casting -1 unchecked gives uint.MaxValue, so nulls and negative draw orders sort
            // after every non-negative one.
            uint valA = unchecked((uint)(objA != null ? objA.DrawOrder : -1));
            uint valB = unchecked((uint)(objB != null ? objB.DrawOrder : -1));
            int result = ConvertCompareResult(valA, valB);
            if (result == 0)
            {
                if (objA == null || objB == null)
                {
                    // With objA null and objB not, 1 - 0 = 1 puts the null last; two nulls give 0.
                    result = (objA == null ? 1 : 0) - (objB == null ? 1 : 0);
                }
                else
                {
                    result = ConvertCompareResult(objA.ObjectID, objB.ObjectID);
                }
            }

            return result;
        }

        /// <summary>
        /// Uses comparisons rather than subtraction, so unsigned wraparound cannot flip the sign.
        /// </summary>
        private int ConvertCompareResult(uint valA, uint valB)
        {
            if (valA < valB)
            {
                return -1;
            }

            return (valA == valB) ? 0 : 1;
        }
    }
}
