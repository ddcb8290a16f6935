namespace Mileria.GXW3.Status.Managed
{
    /// <summary>The results the POU comparer returns, as codes of <see cref="Mileria.GXW3.Controller.Comparison.Managed.Status"/>.</summary>
    public static class Result
    {
        public enum Category
        {
            /// <summary>Equal (or comparable): nothing decided at this level.</summary>
            EQUAL = Controller.Comparison.Managed.Status.Success,
            /// <summary>Only in the source (left).</summary>
            LEFT_ONLY = 1,
            /// <summary>Only in the destination (right).</summary>
            RIGHT_ONLY = 2,
            /// <summary>The comparison failed.</summary>
            FAILURE = Controller.Comparison.Managed.Status.Failure,
            /// <summary>Stopped from the progress window.</summary>
            STOP = Controller.Comparison.Managed.Status.Canceled,
            /// <summary>The parameters of the comparison are wrong (no element, other language).</summary>
            PARAM = 13,
            /// <summary>The result list could not be made.</summary>
            LONG_LIST = 14,
            /// <summary>The result is to be read on the detail page.</summary>
            DISP_DETAIL = 15,
            /// <summary>The category of a result that leaves the decision to the level below.</summary>
            MORE_UNDER = Controller.Comparison.Managed.Status.Category.Information,
        }
    }
}
