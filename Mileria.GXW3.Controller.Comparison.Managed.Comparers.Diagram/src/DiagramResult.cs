namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram
{
    /// <summary>The status of one row of a program comparison's result list (the comparison status codes).</summary>
    public enum eDiagramResult
    {
        Diff = DiffTool.ComparisonStatus.Different,
        Src = DiffTool.ComparisonStatus.OnlyFirst,
        Dest = DiffTool.ComparisonStatus.OnlySecond,
        NoDiff = DiffTool.ComparisonStatus.Same,
        Unknown = DiffTool.ComparisonStatus.Unknown,
    }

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
