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
}
