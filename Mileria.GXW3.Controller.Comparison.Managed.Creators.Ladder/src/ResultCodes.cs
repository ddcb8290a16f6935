// The ladder result page's codes, in no part of the first commit. ResultStatus is a list row's
// status as the ladder comparer (103) writes it (its ComparisonStatus: 0 different, 1 source only,
// 2 destination only, 3 same, 4 unknown); CompareResult is the message row the page shows, in
// the order the page lists them (Update shows Result; UpdateByToolListVerify picks the others
// for the comparer codes 2, 11, 15 and 7).
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder
{
    /// <summary>The status of one row of the ladder comparison list.</summary>
    public enum ResultStatus
    {
        Difference,
        OnlySrc,
        OnlyDest,
        Common,
        Unknown,
    }

    /// <summary>The single message row the page shows instead of the list.</summary>
    public enum CompareResult
    {
        Result,
        SrcLdNone,
        Unequal,
        SrcNotConvert,
        DestNotConvert,
    }
}
