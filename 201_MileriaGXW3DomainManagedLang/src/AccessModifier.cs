namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// アクセス修飾子
    /// </summary>
    public enum AccessModifier
    {
        /// <summary>パブリック</summary>
        Public = 0,
        /// <summary>プライベート</summary>
        Private,
        /// <summary>Names another version of the label storage (220) uses: aliases of the members above, then the new ones.</summary>
        VALUE = 2,
        REFERENCE,
    }
}
