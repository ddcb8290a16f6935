/*
 * Lets a view receive a message by numeric ID plus format arguments.
 */
#region using


#endregion

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// 通知結果View用インタフェース
    /// </summary>
    public interface IMNCMessageViewer
    {
        void SetMessage(uint uiMessageID, params object[] strArgs);
    }
}
