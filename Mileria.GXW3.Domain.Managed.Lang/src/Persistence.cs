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
        // Names another version of the label storage (220) uses, appended so that no earlier value moves, numbered on from the last one above.
        GLOBAL,
        LOCAL,
        TEMPORARY,
        ReadWrite,
    }
}
