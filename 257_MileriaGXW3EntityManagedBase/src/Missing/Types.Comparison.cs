// Classification IDs of the comparison result elements, as the comparison creators name them
// (values chosen: the first commit does not give them).
namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>
    /// Comparisonのルールに対する分類ID
    /// </summary>
    public struct Types
    {
        public static uint BaseResult = 0x09000002;

        public static uint ConvertDataResult = 0x09000004;

        public static uint ProgramFbFunFileSummaryResult = 0x09000006;
    }
}
