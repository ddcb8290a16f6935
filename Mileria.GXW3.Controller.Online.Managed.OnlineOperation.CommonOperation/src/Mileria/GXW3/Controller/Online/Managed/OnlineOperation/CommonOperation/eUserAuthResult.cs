/*
 * Logon outcome, where zero is success and 7 means the user cancelled.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public enum eUserAuthResult
    {
        UserAuthenticattionSucceed = 0,         //認証成功
        UserAuthenticattionCancel = 7,          //キャンセル操作
    }
}
