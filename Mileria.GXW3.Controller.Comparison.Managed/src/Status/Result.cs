namespace Mileria.GXW3.Status.Managed
{
    /// <summary>The results the POU comparer returns, in the codes of <see cref="Mileria.GXW3.Controller.Comparison.Managed.Status"/>.</summary>
    public static class Result
    {
        public enum Category
        {
            /// <summary>Equal (or comparable): nothing decided at this level.</summary>
            EQUAL = Controller.Comparison.Managed.Status.Success,
            /// <summary>The category of a result that leaves the decision to the level below.</summary>
            MORE_UNDER = Controller.Comparison.Managed.Status.Category.Information,
            /// <summary>Only in the source (left).</summary>
            LEFT_ONLY = Controller.Comparison.Managed.Status.Category.Recv,
            /// <summary>Only in the destination (right).</summary>
            RIGHT_ONLY = Controller.Comparison.Managed.Status.Category.MorI,
            /// <summary>The comparison failed.</summary>
            FAILURE = Controller.Comparison.Managed.Status.Failure,
            /// <summary>The parameters of the comparison are wrong (no element, other language).</summary>
            PARAM = Controller.Comparison.Managed.Status.Category.Unknown | 0x03,
            /// <summary>The result list could not be made.</summary>
            LONG_LIST = Controller.Comparison.Managed.Status.Category.Unknown | 0x04,
            /// <summary>Stopped from the progress window.</summary>
            STOP = Controller.Comparison.Managed.Status.Canceled,
            /// <summary>The result is to be read on the detail page.</summary>
            DISP_DETAIL = Controller.Comparison.Managed.Status.Category.Misc | 0x05,
        }
    }
}
