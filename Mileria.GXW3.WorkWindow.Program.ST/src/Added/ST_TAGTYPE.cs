namespace Mileria.GXW3.WorkWindow.Program.ST.Analyze
{
    /// <summary>
    /// The tag kinds of the ST body's indexing data (Item2 of each entry), by name: the same
    /// numbers the window's SymbolType* constants and its GetIndexingData(1, 2, 3, 5, 6) calls use.
    /// 4 is an FB/FUN name (SymbolTypeFbFun).
    /// </summary>
    internal static class ST_TAGTYPE
    {
        public const int DEVICE = 1;
        public const int LABEL = 2;
        public const int STRUCT_MEMBER = 3;
        public const int DECISIONFN = 5;
        public const int ENHANCEDINSTFN = 6;
    }
}
