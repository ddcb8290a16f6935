using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// レイアウトを担当するクラスのインターフェイス
    /// </summary>
    internal interface ILayoutProvider
    {
        /// <summary>
        /// ブロック移動の開始点と終了点の差分を使用して、指定したノード群を移動する
        /// </summary>
        /// <param name="moveNodes">移動を行うノード群</param>
        /// <param name="cellOffcet">移動を行うノード群の差分量（-3, +5, 0など。-がーが左[上]+が右[下]。）</param>
        void MoveBlocks(List<ILayoutableNode> moveNodes, Point cellOffcet);

        /// <summary>
        /// 指定したノードで競合が発生した際に競合しないように移動させる
        /// </summary>
        /// <param name="targetNodes">基準となるノード群</param>
        void CollisionLayout(List<ILayoutableNode> targetNodes);

        /// <summary>
        /// 指定したノードをGridにフィットさせる
        /// </summary>
        /// <param name="layoutableNode">フィットを行うノード</param>
        void FitToGrid(ILayoutableNode layoutableNode);

        /// <summary>
        /// Pause and restart collision handling, so several moves can run before overlaps are
        /// resolved.
        /// </summary>
        void SuspendCollisionProcess();

        void ResumeCollisionProcess();
    }
}
