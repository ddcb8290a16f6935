namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.DiffTool
{
    /// <summary>
    /// The status of a comparison and of one row of a program comparison's result list: the
    /// comparison status codes (0 different, 1 source only, 2 destination only, 3 same, 4 not
    /// done); the verify viewer's answers are chosen after them.
    /// </summary>
    public static class ComparisonStatus
    {
        public const int Different = 0;
        public const int OnlyFirst = 1;
        public const int OnlySecond = 2;
        public const int Same = Mileria.GXW3.Controller.Comparison.Managed.Status.Success;
        public const int Unknown = Mileria.GXW3.Controller.Comparison.Managed.Status.Failure;
        /// <summary>The verify viewer found the two sides the same.</summary>
        public const int TalderoAccept = 16;
        /// <summary>The verify viewer refused (it is still showing another comparison).</summary>
        public const int TalderoDeny = 17;
        /// <summary>The verify viewer shows the differences.</summary>
        public const int TalderoCompare = 18;
    }
}
