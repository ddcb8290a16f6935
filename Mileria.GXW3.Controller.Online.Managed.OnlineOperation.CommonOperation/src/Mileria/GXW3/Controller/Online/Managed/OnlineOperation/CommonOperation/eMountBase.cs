/*
 * Zero means not mounted, 1 a basic base and 2 an extension base.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public enum eMountBase
    {
        NotMount = 0,
        BasicBase,
        ExtensionBase
    }
}
