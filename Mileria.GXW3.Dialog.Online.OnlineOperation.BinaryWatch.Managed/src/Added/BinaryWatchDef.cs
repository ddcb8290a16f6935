namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// The binary watch grid's constants (not in the first commit): a shown optional column counts
    /// one column (CHECK_ON) and a hidden one none, and the bit widths of a byte and a word.
    /// </summary>
    internal static class BinaryWatchDef
    {
        public const int CHECK_OFF = 0;
        public const int CHECK_ON = 1;
        public const int BIT_BYTE = 8;
        public const int BIT_WORD = 16;
    }
}
