/*
 * Plugin result codes: Fail is -1, Succeed is 1 and Cancel is 2, and no member uses 0.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public enum PluginReturn
    {
        Fail = -1,     //通信エラーとは異なる処理失敗
        Succeed = 1,     // 正常終了
        Cancel = 2,     // キャンセルによる中断
    }
}
