/*
 * Result code following the zero-success convention: 0 means success and 1 means failure.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public enum eResult
    {
        Success = 0,
        Fail = 1
    }
}
