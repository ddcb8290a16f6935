// The result codes the comparers answer with (the class is not in the first commit), under the
// names the unit parameter summary comparer (110) gives them; the numbers are the comparison
// status codes of Status (OutOfComparison chosen: a summary row of nothing to compare).
namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers
{
    public static class ComparisonResultInfo
    {
        public enum ResultStatus
        {
            Unequal = 0,
            OutOfSrc = 1,
            OutOfDest = 2,
            Equal = Status.Success,
            None = Status.Failure,
            OutOfComparison = 10,
            Stop = Status.Canceled,
        }
    }
}
