/*
 * Has the same members and values (1 to 3) as the Grid OperatorType, but is a separate type.
 */
namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// OperatorType
    /// </summary>
    public enum OperatorType
    {
#pragma warning disable 1591
        LoaContact = 1, SetContact, Coil, 
#pragma warning restore 1591
    }
}
