namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    /// <summary>
    /// OperatorType
    /// </summary>
    public enum OperatorType
    {
        /// <summary>a contact</summary>
        LoaContact = 1, 
        /// <summary>SET or RST</summary>
        SetContact, 
        /// <summary>a coil</summary>
        Coil, 
    }
}
