/*
 * Contract for a node that layout code can place: its diagram Node, a rectangle enclosing all its
 * shapes, its block data, and whether any edges enter it.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    internal interface ILayoutableNode
    {
        /// <summary>
        /// ノード
        /// </summary>
        Node Node { get; }

        /// <summary>
        /// ノード所属のすべての図形を包括する矩形の取得
        /// </summary>
        /// <returns>ノード所属のすべての図形を包括する矩形</returns>
        RectangleF GetLayoutRectangle();

        IProgramStructureBlockData GetProgramStructureBlockData();

        /// <summary>
        /// 他の図形から向かう線の有無
        /// </summary>
        bool ExistsEdgesEntering { get; }
    }
}
