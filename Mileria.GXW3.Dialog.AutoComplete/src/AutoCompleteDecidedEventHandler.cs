namespace Mileria.GXW3.Dialog.AutoComplete
{
    /// <summary>
    /// 自动补全窗口确定事件处理
    /// </summary>
    /// <param name="sender">发送者</param>
    /// <param name="e">事件参数</param>
    public delegate void AutoCompleteDecidedEventHandler(object sender, AutoCompleteDecidedEventArgs e);
}
