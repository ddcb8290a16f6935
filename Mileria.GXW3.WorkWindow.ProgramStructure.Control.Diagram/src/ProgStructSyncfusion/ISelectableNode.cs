/*
 * Contract for nodes that take part in selection and keyboard focus. It covers selection and
 * active state, hit testing against a rectangle or a point, moving to inner nodes by Destination,
 * and key and mouse handling. SelectState is a flag set, so Select and Highlight can be on
 * together.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 選択状態を持つノードのインターフェイス
    /// </summary>
    internal interface ISelectableNode
    {
        #region ---- 枠線 ----

        /// <summary>
        /// 選択状態
        /// </summary>
        SelectState SelectState { set; get; }

        #endregion ---- 枠線 ----

        bool IsSelectable { get; }
        NodeType NodeType { get; }

        #region ---- フォーカスイン・フォーカスアウト ----

        /// <summary>
        /// アクティブ
        /// </summary>
        bool IsActive { set; get; }

        #endregion ---- フォーカスイン・フォーカスアウト ----

        bool IntersectsWith(RectangleF rectangle);
        Node GetInternalNode(Node current, Destination destination);
        Node GetActiveNode();
        Node GetActiveNodeFromPosition(PointF selectPoint);
        void OnActiveNodeKeyDown(KeyEventArgs eventArgs);
        /// <summary>
        /// Unlike the key handler, this returns a bool.
        /// </summary>
        bool OnMouseClick(MouseEventArgs eventArgs);

        /// <summary>
        /// 枠の矩形を取得
        /// </summary>
        /// <returns>枠の矩形</returns>
        RectangleF GetSelectRectangle();
    }
}
