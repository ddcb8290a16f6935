// The comparison tests reach the frame's comparer-table lookup (FrameAbstraction.FindResultRelation).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Comparison.Tests")]
