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
        /// <summary>Names another version of the label storage (220) uses: aliases of the members above, then the new ones.</summary>
        NONE = None,
        DUT = Struct,
        UserDefinedFunctionBlock = FunctionBlock,
        POU = Program,
        Global = Project,
        GLOBAL = Project,
        GVL = Project,
        INSTANCE = 7,
        BOOL,
        BOOL_ARRAY,
        WSTRING,
        WSTRING_ARRAY,
        UNKNOWN,
    }
}
