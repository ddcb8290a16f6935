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
        Non
    }
}
