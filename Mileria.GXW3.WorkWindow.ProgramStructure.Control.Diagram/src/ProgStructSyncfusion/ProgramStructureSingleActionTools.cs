#region ---- using ----
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 一時的に使用するスタンドアローン型のカスタムするツール類
    /// </summary>
    public enum ProgramStructureSingleActionTools
    {
        /// <summary>
        /// 未定義
        /// </summary>
        None,           // デフォルト

        /// <summary>
        /// 接続線作成ツール
        /// </summary>
        LineLinkTool,
    }
}
