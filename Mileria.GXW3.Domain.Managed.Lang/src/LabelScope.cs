namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ラベルのスコープ
    /// </summary>
    public enum LabelScope
    {
#pragma warning disable 1591
        /// <summary>
        /// Implicit values 0 to 3, with Undef last.
        /// </summary>
        System, Global, Local, Undef,
#pragma warning restore 1591
        // Names another version of the label storage (220) uses, appended so that no earlier value moves, numbered on from the last one above.
        AUTO,
        /// <summary>A zone label (the other version's scope).</summary>
        ZONE,
    }
}
