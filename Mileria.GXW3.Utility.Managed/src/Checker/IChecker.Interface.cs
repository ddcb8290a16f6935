namespace Mileria.GXW3.Utility.Managed.Checker
{
    /// <summary>
    /// A checker of any kind: the common type of the active, primitive and composite checkers
    /// (a composite holds its sub-checkers as this type).
    /// </summary>
    public interface IChecker
    {
    }
}
