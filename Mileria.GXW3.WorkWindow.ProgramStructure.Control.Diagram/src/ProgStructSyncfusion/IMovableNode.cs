/*
 * Contract for a draggable node: a movability flag, a shadow object made on request, and its
 * layout rectangle.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 動かせるノードのインターフェイス
    /// </summary>
    internal interface IMovableNode
    {
        /// <summary>
        /// ムーブ可能か
        /// </summary>
        bool IsMovable { get; }

        object CreateShadow();

        RectangleF GetLayoutRectangle();
    }
}
