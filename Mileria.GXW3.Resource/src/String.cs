namespace Mileria.GXW3.Resource
{
    /// <summary>
    /// Resource string IDs the axis trace's graph looks up in the string table (written from its
    /// callers in TraceDrawStatic). No texts ship with the program, and the string table answers an
    /// ID it has no name for with its number; the label length entry is a number (the text slot
    /// length of an axis label, 60 pixels), so its ID is that number.
    /// </summary>
    public static class String
    {
        public const int IDS_STRING_LABELLENGTH = 60;
        public const int IDS_STRING_DRAW_TRANSFER_CLIPBOARD_FAILED = 61;
    }
}
