namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// This class describes system structure type information.
    /// </summary>
    public class SystemStructTypeInfo : StructTypeInfo
    {
        /// <summary>
        /// System structure type;
        /// </summary>
        public VariableType SystemStructType;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="structId">Structure id.</param>
        /// <param name="type">System structure type.</param>
        /// <param name="range">Range.</param>
        public SystemStructTypeInfo(Id structId, VariableType type, IndexRange[] range = null)
            : base(structId, range)
        {
            // Equality comes from StructTypeInfo, which compares Type, dimensions and StructId.
            // SystemStructType is not part of it.
            this.SystemStructType = type;
        }
    }
}
