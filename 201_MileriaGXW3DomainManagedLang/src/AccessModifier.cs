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
    }
}
