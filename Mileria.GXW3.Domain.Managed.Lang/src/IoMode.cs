namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// I/O mode of label
    /// </summary>
    public enum IoMode
    {
#pragma warning disable 1591
        /// <summary>
        /// Implicit values from 0 in this order.
        /// </summary>
        In,
        Out,
        InOut,
        Return,
#pragma warning restore 1591
        // A public variable of a function block, as the ladder editor's monitor (089) names it; numbered on from Return.
        PublicVar,
    }
}
