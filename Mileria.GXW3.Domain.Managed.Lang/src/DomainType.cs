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
        // Names another version of the label storage (220) uses, appended so that no earlier value moves, numbered on from the last one above.
        INSTANCE,
        BOOL,
        BOOL_ARRAY,
        WSTRING,
        WSTRING_ARRAY,
        UNKNOWN,
        // The label domains the ladder editor (089) sorts labels by (global/local of the user and the
        // libraries, POU kinds, ladder, configuration), numbered on from the last one above.
        UserGlobal,
        UserLocal,
        LibraryGlobal,
        LibraryUnitFuncBlockLocal,
        LibraryInterruptLocal,
        LibraryPou,
        ProjectPou,
        LibraryInlinePou,
        ProjectInlinePou,
        Ladder,
        ProjectConfiguration,
    }
}
