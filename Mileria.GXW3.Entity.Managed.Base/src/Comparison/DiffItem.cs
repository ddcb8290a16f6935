// A row's status in a converted-data comparison list (IConvertDataResult, ConvertDataResultKey.
// ResultStatus), in no part of the first commit. The numbers are the comparers' status codes
// (0 different, 1 source only, 2 destination only, 3 same, 4 not compared), which the rows carry.
namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>The status of one row of a converted-data comparison list.</summary>
    public enum DiffItem
    {
        DIFF = 0,
        ONLYSRC = 1,
        ONLYDEST = 2,
        COMMON = 3,
        UNKNOWN = 4,
    }

    /// <summary>The same statuses as constants, as the converted-data result page (112) switches on them.</summary>
    public static class ConvertDataResultValue
    {
        /// <summary>The row differs between the two sides.</summary>
        public const int SRC = (int)DiffItem.DIFF;
        public const int ONLYSRC = (int)DiffItem.ONLYSRC;
        public const int ONLYDEST = (int)DiffItem.ONLYDEST;
        public const int SAME = (int)DiffItem.COMMON;
    }
}
