namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// Persistence of variables
    /// </summary>
    public enum Persistence
    {
        /// <summary>Constant</summary>
        Constant,
        /// <summary>Retain</summary>
        Retain,
        /// <summary>Non retain</summary>
        Non,
        /// <summary>Names another version of the label storage (220) uses: aliases of the members above, then the new ones.</summary>
        NotPersistent = Non,
        GLOBAL = 3,
        LOCAL,
        TEMPORARY,
        ReadWrite,
    }
}
