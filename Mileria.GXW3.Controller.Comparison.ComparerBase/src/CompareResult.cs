namespace Mileria.GXW3.Controller.Comparison.ComparerBase
{
    /// <summary>
    /// The result of a comparer as the list pages show it: the first ones are the comparison status
    /// codes (0 different, 1 source only, 2 destination only, 3 same, 4 not done, 12 stopped); the
    /// others are chosen (the first commit does not give them).
    /// </summary>
    public enum CompareResult
    {
        Info_Different = 0,
        Info_OnlySource = 1,
        Info_OnlyDestination = 2,
        Info_Same = Mileria.GXW3.Controller.Comparison.Managed.Status.Success,
        Info_UnDone = Mileria.GXW3.Controller.Comparison.Managed.Status.Failure,
        Info_Stopped = Mileria.GXW3.Controller.Comparison.Managed.Status.Canceled,
        /// <summary>The same, found by the second comparison pass.</summary>
        Info_Same2 = 0x60,
        /// <summary>Stopped during the second comparison pass.</summary>
        Info_Stopped2 = 0x61,
        /// <summary>Changed by the user outside the expected part.</summary>
        Info_UserObject = 0x62,
    }
}
