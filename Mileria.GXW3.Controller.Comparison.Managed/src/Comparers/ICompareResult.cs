namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers
{
    /// <summary>
    /// The result of one row of a comparer's result list, as the result pages key their result
    /// texts by it: the comparison status codes (0 different, 1 source only, 2 destination only,
    /// 3 same, 4 not done) and ALL_COMMON (a group whose rows are all the same), as 257's
    /// Comparison.ParameterResult numbers them.
    /// </summary>
    public enum ICompareResult
    {
        DIFF = 0,
        ONLY_SRC = 1,
        ONLY_DEST = 2,
        COMMON = 3,
        UNKNOWN = 4,
        ALL_COMMON = 5,
    }
}
