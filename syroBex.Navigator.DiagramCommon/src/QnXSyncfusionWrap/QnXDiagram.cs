/*
 * Handles double-clicks on the diagram and supplies its controller and scroll timing. It caches
 * the model as a QnXModel and creates a QnXDiagramController. A double-click first settles the
 * selection from the node under the mouse, checked against slots, group labels and node labels. It
 * then either consumes the click, clears the selection for an editable TextNode, or rewrites the
 * message before returning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap
{

    public class QnXDiagram : BaseDiagram
    {
        #region メンバ変数
        //型をモデルに変更した
        private QnXModel m_ModelQnX;
        #endregion

        #region プロパティ
        // 型をモデルに変更した
        protected QnXModel ModelQnX
        {
            get
            {
                // The cast result is cached only when non-null, so a model that is not a QnXModel
                // is cast again on every access.
                if (m_ModelQnX == null)
                {
                    m_ModelQnX = this.Model as QnXModel;
                }
                return m_ModelQnX;
            }
        }
        #endregion

        #region 初期設定 CreateController() QnXDiagram()

        /// <summary>
        /// 通常のコンストラクタ
        /// </summary>
        public QnXDiagram()
            : base()
        {
        }

        /// <summary>
        /// コンポーネントコレクション本体に、自身のオブジェクトを格納する
        /// </summary>
        /// <param name="comp">コンポーネントコレクション</param>
        public QnXDiagram(IContainer comp) : base(comp)
        {
            // スクロールバー移動の待ち時間設定
            this.DelayScrollTime = ToolDefine.SCROLLBAR_DELAY_TIME_DEFAULT;

            // スクロールバー移動のインターバル時間設定
            this.StartInterval = ToolDefine.SCROLLBAR_INTERVAL_TIMER_DEFAULT;
        }

        /// <summary>
        /// QnX 用のコントローラを生成する
        /// </summary>
        /// <returns></returns>
        public override DiagramController CreateController()
        {
            // This controller makes the QnX-specific handle-move and move tools.
            return new QnXDiagramController();
        }
        #endregion

        #region ダブルクリック処理 ProcessDoubleClick()
        /// <summary>
        /// ダブルクリック処理
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override bool ProcessDoubleClick(ref Message m)
        {
            // Stays false on every path except the label case below.
            Boolean bret = false;

            // モデルまたはユーティリティが未設定の間は処理を行わない
            if ( (ModelBase == null) || (ModelBase.UtilitiesManager == null) )
            {
                return bret;
            }

            // 本処理
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // 対象基本ユニットのエクスプローラ表示名変更する
                IsDoubleClickWithControlKey = true;
                // A Control-modified double-click only sets the flag, leaving the selection and
                // message unchanged.
                return bret;
            }
            BaseUtilities g_BaseUtils = ModelBase.UtilitiesManager;
            NodeCollection nodesSelected = this.View.SelectionList;
            Node nodeProcessing = null;
            PointF ptMouse = Controller.MouseLocation;

            NodeCollection nodes = null;
            if (nodesSelected.Count > 0)
            {
                // With an existing selection, the node under the mouse is sought among the
                // selected nodes. A multi-node selection is then narrowed to that one node.
                nodeProcessing = GetNodeUnderMouseInNodes(nodesSelected, ptMouse);
                if (nodesSelected.Count != 1)
                {
                    nodesSelected.Clear();
                    View.SelectionList.Add(nodeProcessing);
                }
            }
            else
            {
                // With nothing selected, every node at the mouse point is hit-tested instead.
                nodes = Controller.GetAllNodesAtPoint(Controller.Model, ptMouse, true);
                nodeProcessing = GetNodeUnderMouseInNodes(nodes, ptMouse);
                if (nodeProcessing != null)
                {
                    BaseGroup parentgruop = nodeProcessing.Parent as BaseGroup;
                    if (parentgruop == null)
                    {
                        //IOユニット単独の場合、スロット上クリックは、選択進行させない対応
                        if (nodeProcessing is QnXBaseUnitBitmap)
                        {
                            // スロット以外の場合のみ選択
                            if ((nodeProcessing as QnXBaseUnitBitmap).GetSlotIndexAtPoint(Controller.MouseLocation, true) == ToolDefine.SLOT_INDEX_NULL)
                            {
                                View.SelectionList.Add(nodeProcessing);
                            }
                        }
                        else
                        {
                            View.SelectionList.Add(nodeProcessing);
                        }
                    }
                    else
                    {
                        // ラベル上のダブルクリック時はグループを選択
                        if (!g_BaseUtils.IsMouseOnLabelRect(parentgruop, ptMouse))
                        {
                            // Inside a group, the child is selected unless the mouse is on the
                            // group's label, in which case the group itself is selected.
                            View.SelectionList.Add(nodeProcessing);
                        }
                        else
                        {
                           View.SelectionList.Add(parentgruop);
                        }
                    }
                }
            }
            //SLOTラベルダブルクリック時はLABELは選択しない。
            if ((View.SelectionList.Count == 1) && (nodeProcessing is BaseBitmap) && (!(nodeProcessing.Parent is BaseGroup)) && (g_BaseUtils.IsMouseOnLabelRect(nodeProcessing as BaseBitmap, ptMouse)))
            {
                return true;
            }

            TextNode nodeText = nodeProcessing as TextNode;
            // For a non-text node, a read-only TextNode or no node at all, the ref message is
            // rewritten so later handling of m sees these values. An editable TextNode clears the
            // selection instead.
            if ((null == nodeText) || ((null != nodeText) && (nodeText.ReadOnly)))
            {
                m.Msg = 0x0100;
                m.LParam = (System.IntPtr)0x1C0001;
                m.WParam = (System.IntPtr)0x000D;
            }
            else
            {
                View.SelectionList.Clear();
            }

            return bret;
        }
        #endregion
    }
}
