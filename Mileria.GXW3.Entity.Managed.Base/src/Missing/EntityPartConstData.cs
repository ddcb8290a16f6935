namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>
    /// Constants of the comparison result elements (values chosen: the first commit does not give
    /// them; kept apart from the comparers' CompareResult codes, which the same lists show).
    /// </summary>
    public class EntityPartConstData
    {
        /// <summary>The result a list row of a comparison result element holds.</summary>
        public enum COMPARE_RESULT
        {
            COMPARE_DIFF = 0x1000,
            COMPARE_ONLY_SRC = 0x1001,
            COMPARE_ONLY_DEST = 0x1002,
            COMPARE_COMMON = 0x1003,
            COMPARE_IGNORE = 0x1004,
            COMPARE_UNKNOWN_IGNORE = 0x1005,
            /// <summary>Everything below the root compared the same.</summary>
            ROOT_COMPARE_COMMON = 0x1006,
            /// <summary>Neither side holds the element: not compared.</summary>
            COMPARE_UNDONE = 0x1007,
        }
    }
}
