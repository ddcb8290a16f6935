namespace Mileria.GXW3.Resource
{
    /// <summary>
    /// Resource string IDs the axis trace's graph looks up in the string table (written from its
    /// callers in TraceDrawStatic). The label length's text is a number, the text slot length of an
    /// axis label (the string table's layout texts hold it).
    /// </summary>
    public static class String
    {
        public const int IDS_STRING_LABELLENGTH = 3150001;
        public const int IDS_STRING_DRAW_TRANSFER_CLIPBOARD_FAILED = 3150002;
    }
}
