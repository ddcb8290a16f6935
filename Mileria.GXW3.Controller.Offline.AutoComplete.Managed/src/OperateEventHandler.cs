namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// 演算終了時イベントハンドラ
    /// </summary>
    /// <param name="sender">オブジェクト</param>
    /// <param name="e">オブジェクトのイベント引数</param>
    internal delegate void OperateEventHandler(object sender, OperateEventArgs e);
}
