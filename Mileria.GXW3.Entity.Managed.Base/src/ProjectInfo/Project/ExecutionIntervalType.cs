namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Specifies the execution interval type.
    /// </summary>
    public enum ExecutionIntervalType
    {
        /// <summary>
        /// High.
        /// </summary>
        High = 1,
        /// <summary>
        /// Normal.
        /// </summary>
        Normal = 2,
        /// <summary>
        /// Low.
        /// </summary>
        Low = 3,
    }
}
