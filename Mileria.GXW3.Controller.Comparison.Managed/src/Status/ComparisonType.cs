namespace Mileria.GXW3.Controller.Comparison.Managed
{
    /// <summary>
    /// The result of one row of a result list under the name the device memory pages (114) read
    /// it by: the same codes as <see cref="Comparers.ICompareResult"/>.
    /// </summary>
    public enum ComparisonType
    {
        DIFF = Comparers.ICompareResult.DIFF,
        ONLY_SRC = Comparers.ICompareResult.ONLY_SRC,
        ONLY_DEST = Comparers.ICompareResult.ONLY_DEST,
        COMMON = Comparers.ICompareResult.COMMON,
        UNKNOWN = Comparers.ICompareResult.UNKNOWN,
        ALL_COMMON = Comparers.ICompareResult.ALL_COMMON,
    }
}
