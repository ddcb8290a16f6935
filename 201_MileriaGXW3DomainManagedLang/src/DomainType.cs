namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// Type of domain
    /// </summary>
    public enum DomainType
    {
#pragma warning disable 1591
        /// <summary>
        /// Values are implicit from 0; reordering changes the stored numbers.
        /// </summary>
        System,
        Project,
        Program,
        FunctionBlock,
        Function,
        Struct,
        None,
#pragma warning restore 1591
    }
}
