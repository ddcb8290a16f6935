/*
 * Shows a WinForms tooltip for the diagram node under the mouse. The owner sets AssociateCtr to
 * the watched control and forwards its mouse moves to OnMouseMove along with the current model.
 * OnMouseMove maps the point to model coordinates, asks the controller for the nodes there, and
 * picks one that implements IToolTipNode. It re-targets the single ToolTip only when the picked
 * node differs from m_tooltipNode, which holds the target between calls.
 */
#region ---- using ----
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion;
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// ツールチップ表示サービス
    /// </summary>
    /// <remarks>
    /// マウスオーバーしたノードのツールチップ表示を提供するサービス
    /// </remarks>
    public class ToolTipService
    {
        /// <summary>
        /// 関連づけられたコントロール
        /// </summary>
        /// <remarks>マウスカーソルの移動を監視するコントロールを指定する</remarks>
        public System.Windows.Forms.Control AssociateCtr
        {
            get
            {
                return m_control;
            }
            set
            {
                // Assigning the same control again does nothing. Assigning null deactivates the
                // tooltip and removes every text it holds.
                if (m_control == value)
                {
                    return;
                }
                else
                {
                    m_control = value;
                    if (m_control == null)
                    {   // null指定だった場合の後始末
                        m_tooltip.Active = false;
                        m_tooltip.RemoveAll();
                    }
                }
            }
        }

        private System.Windows.Forms.Control m_control;                      // 監視するコントロールの参照
        private readonly DiagramController m_diagController;       // 該当ノードの検索に使用するためだけの参照だが・・・今後の拡張を考えると参照しておいた方が便利。

        private IToolTipNode m_tooltipNode = null;      // 現在ツールチップを見せているノードへの参照
        private ToolTip m_tooltip;                      // ツールチップコントロールへの参照

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="diagController">基本機能提供のカスタムコントローラへの参照</param>
        // ------------------------------------------------------------------------------------------
        public ToolTipService(DiagramController diagController)
        {
            m_diagController = diagController;

            m_tooltip = new ToolTip();
            m_tooltip.Active = false;
            // AutomaticDelay also sets the related delays. A value of 1000 ms gives an initial
            // delay of 1000 ms, a display time of 10000 ms and a reshow delay of 200 ms.
            m_tooltip.AutomaticDelay = 1000;
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        // ------------------------------------------------------------------------------------------
        private ToolTipService()
        {
        }

        // ------------------------------------------------------------------------------------------
        /// <summary>
        /// マウスモーブイベント処理
        /// </summary>
        /// <param name="evtArgs">マウスイベント引数</param>
        /// <param name="model">モデル</param>
        // ------------------------------------------------------------------------------------------
        public void OnMouseMove(MouseEventArgs evtArgs, Model model)
        {
            if (AssociateCtr == null || model == null)
            {   // 関連づけされたコントロールがないor表示モデルがない
                return;
            }

            // The tooltip is left alone while a tool is in the middle of an action.
            if (m_diagController.ActiveTool != null && m_diagController.ActiveTool.InAction)
            {
                return;
            }

            // Mouse positions arrive in control pixels, but the controller's hit test works in
            // model coordinates.
            System.Drawing.PointF modelCoordinates = m_diagController.ConvertToModelCoordinates(new System.Drawing.PointF(evtArgs.X, evtArgs.Y));

            // ツールチップ対象ノードを取得
            IToolTipNode nodeTarget = null;

            // マウスカーソル位置にあるすべてのノード取得
            IToolTipNode[] all = m_diagController.GetAllNodesAtPoint(model, modelCoordinates).OfType<IToolTipNode>().ToArray();

            // マウスカーソル位置にある最も子(レイヤー順位の小さい)のノードに対してのツールチップを表示する
            nodeTarget = all.FirstOrDefault(node => HandlesHitTesting.IsVisible(node as Node));

            // 対象ノードが複合ノードだった場合は、その子のノードに対してのツールチップを表示する
            if (nodeTarget is ICompositeNode)
            {
                // This takes the first entry whose Parent is the composite, without the visibility
                // test. If none matches, the composite keeps the tooltip.
                IToolTipNode temp = all.FirstOrDefault(node => (node as Node).Parent == nodeTarget);
                if (temp != null)
                {
                    nodeTarget = temp;
                }
            }

            // An unchanged target does nothing, so the text is not refreshed while the mouse stays
            // on one node.
            if (m_tooltipNode != nodeTarget)
            {   // 現在表示中のツールチップの対象ではなかったら
                if (nodeTarget == null)
                {   // マウスカーソル位置にIToolTipNode実装ノードがないないので現ツールチップを消去
                    m_tooltipNode = null;
                    m_tooltip.Active = false;
                }
                else
                {   // ツールチップ対象を差し替える
                    m_tooltip.Active = false;    // 自動表示機能が動いてしまうので現在のツールチップを同期し表示しておく
                    m_tooltip.SetToolTip(AssociateCtr, nodeTarget.ToolTipText);
                    m_tooltip.Active = true;

                    // This is recorded only after the text is set, so the next move over the same
                    // node returns early.
                    m_tooltipNode = nodeTarget;
                }
            }
        }
    }
}
