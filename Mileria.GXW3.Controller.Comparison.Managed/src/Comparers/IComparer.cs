namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers
{
    /// <summary>
    /// A comparer of one kind of project data, provided by the service bus under its key. The
    /// summary compares a source and a destination element in one step; a result page compares
    /// the pair its result element names.
    /// </summary>
    public interface IComparer
    {
        /// <summary>Compares the two elements; info is the comparer's setting or a ResultRelationFinder.</summary>
        int CompareSimple(ulong lhs, ulong rhs, object info);

        /// <summary>Compares the pair the result element names and returns its status.</summary>
        int CompareDetail(ulong id);

        /// <summary>Runs before a comparison of the result element id.</summary>
        void PrepareForCompare(ulong id, object info);

        /// <summary>True when a result of this comparer opens child pages.</summary>
        bool HasChildPage();
    }

    /// <summary>A comparer that keeps results between comparisons until ClearCache.</summary>
    public interface ICacheComparer : IComparer
    {
        void ClearCache();
    }
}
