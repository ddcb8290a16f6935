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
        // Names another version of the label storage (220) uses, appended so that no earlier value moves: new members, numbered on from the last one above.
        VALUE,
        REFERENCE,
        // The access the ladder editor (089) gives an FB instance it adds: it updates the label; appended.
        Update,
    }
}
