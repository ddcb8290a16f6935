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
        /// <summary>A zone label (the other version's scope; appended after Undef).</summary>
        ZONE
#pragma warning restore 1591
    }
}
