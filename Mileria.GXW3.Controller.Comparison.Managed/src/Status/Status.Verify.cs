namespace Mileria.GXW3.Controller.Comparison.Managed
{
    public static partial class Status
    {
        /// <summary>
        /// Whether the notice that the verify viewer is still showing (a verify was refused) is
        /// yet to be shown; the ladder comparer shows it once and clears this.
        /// </summary>
        public static bool IsShownSimpleVerifyDenyRequestMessage { get; set; } = true;
    }
}
