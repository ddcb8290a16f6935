/*
 * Implemented by nodes whose text ToolTipService shows as a tooltip.
 */
namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// ツールチップを表示するノードのインターフェイス
    /// </summary>
    public interface IToolTipNode
    {
        string ToolTipText { get; }
    }
}
