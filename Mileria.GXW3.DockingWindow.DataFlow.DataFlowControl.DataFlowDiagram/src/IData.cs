/*
 * Base contract for block data, exposing only whether the block is empty.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    public interface IData
    {
        /// <summary>
        /// ブロックの空状態を取得します
        /// </summary>
        bool IsEmpty
        {
            get;
        }
    }
}
