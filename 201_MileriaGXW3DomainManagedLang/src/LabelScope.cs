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
        /// <summary>Names another version of the label storage (220) uses: aliases of the members above, then the new ones.</summary>
        NONE = Undef,
        AUTO = 4,
    }
}
