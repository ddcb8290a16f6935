/*
 * Roles are numbered from 1 to 3, so a default zero matches no member.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public enum eMaster
    {
        Master = 1,
        SubMaster,
        Unknown,
    }
}
