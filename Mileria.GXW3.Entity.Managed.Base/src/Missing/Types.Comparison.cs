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

        public static uint DiagramResult = 0x09000008;

        public static uint LdResult = 0x0900000a;

        public static uint StResult = 0x0900000c;

        /// <summary>The top result of a project comparison: the summary of every compared item.</summary>
        public static uint SummaryResult = 0x0900000e;
    }
}
