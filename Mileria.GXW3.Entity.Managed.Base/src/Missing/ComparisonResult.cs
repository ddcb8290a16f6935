// How a program comparison ended (IDiagramResult.CompareResult), as the program comparer
// (Comparers.Diagram) sets it and the program result page (115) shows it; in no part of the first
// commit. The numbers are chosen.
namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>How a program comparison ended, as the result page's status line tells it (IDiagramResult.CompareResult).</summary>
    public enum ComparisonResult
    {
        ComparisonResult_Success = 0,
        /// <summary>The source program is not found.</summary>
        ComparisonResult_SrcDataEmpty = 1,
        /// <summary>The two programs can't be compared (one side is missing or of another kind).</summary>
        ComparisonResult_NotCompare = 2,
        /// <summary>The source program holds no converted (MIL) data.</summary>
        ComparisonResult_SrcNotConverted = 3,
        /// <summary>The destination program holds no converted (MIL) data.</summary>
        ComparisonResult_DestNotConverted = 4,
    }
}
