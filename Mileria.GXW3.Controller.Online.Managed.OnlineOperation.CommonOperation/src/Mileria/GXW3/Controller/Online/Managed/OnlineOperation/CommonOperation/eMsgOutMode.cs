/*
 * Message box style, where zero gives OK only and 1 asks for confirmation.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public enum eMsgOutMode
    {
        OkOnly = 0, //OKのみ
        Confirm,    //確認
    }
}
