/*
 * Tracks one active node in the flow diagram and moves it by mouse click or the Tab key.
 * Initialize walks the model's nodes, including every group's children, into a SelectableNodeList
 * whose positions become each node's Index, then activates the first entry. ProcessMouseDown
 * hit-tests the click, runs the topmost selectable node's click action and makes that node active.
 * ProcessKeyDown hands keys to the active node and moves along the list on Tab, wrapping at either
 * end. GuideFlowDiagramView reads ActiveNode to draw the selection frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Resources;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    /// <summary>アクティブノードが変わった時に呼び出されるイベント</summary>
    class ActiveNodeChangedEventArgs : EventArgs
    {
        /// <summary>アクティブになったノードの情報</summary>
        /// <value>アクティブになったノードの情報</value>
        internal Node ActiveNode { get; private set; }
        /// <summary>コンストラクタ</summary>
        /// <param name="activeNode"></param>
        internal ActiveNodeChangedEventArgs(Node activeNode)
        {
            this.ActiveNode = activeNode;
        }
    }

    /// <summary>選択させるノードのリストのデータ</summary>
    class SelectableNodeList
    {
        /// <summary>
        /// Public and mutable; the Index values match list positions only while nodes are added
        /// through Add.
        /// </summary>
        public List<ISelectableNode> Nodes;
        public SelectableNodeList()
        {
            this.Nodes = new List<ISelectableNode>();
        }

        internal void Add(ISelectableNode node)
        {
            // Index is the position the node is about to take (the third node added gets 2), and
            // GetNextSelectNode uses it to find neighbours.
            node.Index = this.Nodes.Count;
            this.Nodes.Add(node);
        }

        internal void Clear()
        {
            // Removed nodes keep the Index values they were given.
            this.Nodes.Clear();
        }
    }

    /// <summary>選択ツール</summary>
    class GuideFlowSelectTool : UITool
    {
        private Node m_activeNode;
        private IGuideFlowUpdater m_GuideFlowUpdater;
        /// <summary>
        /// Replaced as a whole by PrepareSelectableNodeList, and null while that method rebuilds
        /// it.
        /// </summary>
        private SelectableNodeList m_selectNodeList = new SelectableNodeList();

        /// <summary>選択させるノードのリストのデータ</summary>
        /// <value>選択させるノードのリストのデータを取得及び設定</value>
        internal SelectableNodeList SelectNodeList
        {
            get { return m_selectNodeList; }
            private set { m_selectNodeList = value; }
        }

        /// <summary>アクティブな選択ノード</summary>
        /// <value>アクティブな選択ノード</value>
        internal Node ActiveNode
        {
            get { return m_activeNode; }
            private set
            {
                // Repaints only on an actual change: the whole client rectangle is marked for
                // refresh between BeginUpdateDiagram and EndUpdateDiagram, so the old frame is
                // cleared and the new one is drawn.
                if(value != m_activeNode)
                {
                    m_activeNode = value;
                    this.m_GuideFlowUpdater.BeginUpdateDiagram(Syncfusion.Windows.Forms.BeginUpdateOptions.None);
                    this.Controller.UpdateInfo.UpdateRefreshRect(this.Controller.View.ClientRectangle);
                    this.m_GuideFlowUpdater.EndUpdateDiagram();

                }
                // Raised on every assignment, even when the value is unchanged, so a repeat click
                // or Tab in a one-entry list still notifies listeners.
                OnActiveNodeChanged(m_activeNode);
            }
        }

        /// <summary>アクティブノードが変わった時に呼び出されるイベント</summary>
        internal event EventHandler<ActiveNodeChangedEventArgs> ActiveNodeChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">DiagramController</param>
        /// <param name="GuideFlowUpdater"></param>
        public GuideFlowSelectTool(DiagramController controller, IGuideFlowUpdater GuideFlowUpdater)
            : base(controller, Strings.Toolnames.Get("SelectTool"))
        {
            this.m_GuideFlowUpdater = GuideFlowUpdater;

            //シングルアクションモードを解除する
            SingleActionTool = false;
        }

        /// <summary>
        /// マウスボタンが押下された際に呼ばれるメソッド
        /// </summary>
        /// <param name="evtArgs">MouseEventsArgsデータ</param>
        public override Tool ProcessMouseDown(System.Windows.Forms.MouseEventArgs evtArgs)
        {
            Tool toolState = base.ProcessMouseDown(evtArgs);

            // フォーカスがない状態でのクリックはフォーカスの取得のみが行われるので
            // クリック前の選択状態を解除しないようにする
            if (false == this.InAction)
            {
                return toolState;
            }

            PointF point = (PointF)this.CurrentPoint;
            // Hit testing works in model coordinates, so the client point is converted first.
            point = this.Controller.ConvertToModelCoordinates(point);

            NodeCollection allNodesAtPoint = HandlesHitTesting.GetAllNodesAtPoint(this.Controller.Model, point, false, true);

            ISelectableNode selectedNode = null;

            // 一番手前のアイテムを探す
            foreach (Node tmpNode in allNodesAtPoint)
            {
                if ((tmpNode as ISelectableNode) != null)
                {
                    selectedNode = tmpNode as ISelectableNode;
                    break;
                }
            }

            // A click on empty space or on a hidden node leaves ActiveNode as it was; only
            // InAction is reset.
            if ((null == selectedNode) ||
                (null == (selectedNode as Node)) ||
                (false == (selectedNode as Node).Visible))
            {
                // 選択中アイテムを外す
                this.InAction = false;
                return toolState;
            }

            // The click action runs before the node becomes active, so a link jumps even when its
            // node is already active.
            selectedNode.OnNodeClick();

            // 選択中アイテムの更新
            this.ActiveNode = selectedNode as Node;

            // 選択中アイテムを外す
            this.InAction = false;

            return toolState;
        }

        /// <summary>
        /// キー押下の処理
        /// </summary>
        /// <param name="evtArgs"></param>
        /// <returns></returns>
        public override Tool ProcessKeyDown(KeyEventArgs evtArgs)
        {
            //フォーカス中のノードがあるか
            if ((this.ActiveNode is ISelectableNode) && (!evtArgs.Handled))
            {
                // The active node sees every unhandled key, Tab included, before any move happens.
                ISelectableNode activeNode = this.ActiveNode as ISelectableNode;

                //各ノードの対応する処理を実行する
                activeNode.OnActiveNodeKeyDown(evtArgs);

                //次のノードを選択する
                Keys keyCode = evtArgs.KeyCode;

                // KeyCode carries no modifier bits, so Shift+Tab arrives here as Tab, and
                // MoveActiveNode picks the direction from evtArgs.Shift.
                if ((Keys.Tab == keyCode) || (Keys.Tab | Keys.Shift) == keyCode)
                {
                    this.MoveActiveNode(evtArgs, activeNode);
                }
            }
                        
            // Base key processing runs for every key, whether or not the active node or a move
            // handled it.
            return base.ProcessKeyDown(evtArgs);
        }

        /// <summary>
        /// アクティブノードを移動させます
        /// </summary>
        /// <param name="evtArgs"></param>
        /// <param name="currentNode"></param>
        /// <returns>プロセスの戻り値</returns>
        private bool MoveActiveNode(KeyEventArgs evtArgs, ISelectableNode currentNode)
        {
            bool ret = false;

            //現在リストに登録されているindexを取得する
            int currIndex = currentNode.Index;

            Keys keyCode = evtArgs.KeyCode;
            Direction direction = Direction.Up;
            // Tab moves down the list and Shift+Tab moves up. Handled is set whether or not a
            // target node was found.
            if (Keys.Tab == keyCode)
            {
                direction = Direction.Down;
                if(evtArgs.Shift)
                {
                    direction = Direction.Up;
                }
            }
            else if ((Keys.Tab | Keys.Shift) == keyCode)
            {
                direction = Direction.Up;
            }
            else
            {
                evtArgs.Handled = true;
                return false;
            }

            ISelectableNode newNode = this.GetNextSelectNode(currIndex, direction);

            if (null != newNode)
            {
                this.ActiveNode = newNode as Node;
                ret = true;
            }

            evtArgs.Handled = true;
            return ret;
        }

        /// <summary>
        /// 次に選択するノードの情報を取得する
        /// </summary>
        /// <param name="currIndex">現在の選択位置</param>
        /// <param name="direction">移動方向</param>
        /// <returns>次に選択するノードの情報。 範囲外の場合はnull</returns>
        private ISelectableNode GetNextSelectNode(int currIndex, Direction direction)
        {
            if(null == this.SelectNodeList)
            {
                return null;
            }

            // An index outside the current list, such as −1 or 5 in a list of 3, yields null, and
            // the active node stays where it is.
            if((0 > currIndex) || (this.SelectNodeList.Nodes.Count <= currIndex))
            {
                return null;
            }

            ISelectableNode next = null;

            // Example with 3 nodes: Up from 0 gives index 2, Up from 2 gives 1, and Down from 2
            // wraps to 0.
            switch(direction)
            {
                case Direction.Up:
                    // リストの先頭に到達していたら、巻き戻しして末尾へ移動
                    if(0 == currIndex)
                    {
                        next = this.SelectNodeList.Nodes.Last();
                    }
                    else
                    {
                        next = this.SelectNodeList.Nodes[currIndex - 1];
                    }
                    break;
                case Direction.Down:
                    // リストの末尾に到達していたら、巻き戻しして先頭へ移動
                    if(this.SelectNodeList.Nodes.Count - 1 == currIndex)
                    {
                        next = this.SelectNodeList.Nodes.First();
                    }
                    else
                    {
                        next = this.SelectNodeList.Nodes[currIndex + 1];
                    }
                    break;
                default:
                    next = null;
                    break;
            }
            return next;
        }

        /// <summary>
        /// 初期化を行います
        /// </summary>
        public void Initialize()
        {
            // 選択ノードリストの構築
            this.ActiveNode = null;

            // ActiveNode is cleared first, which repaints and raises ActiveNodeChanged with null,
            // before the list is rebuilt. If the rebuild fails, the list stays null and no node is
            // activated.
            this.PrepareSelectableNodeList();

            if((null != this.SelectNodeList) &&
               (0 < this.SelectNodeList.Nodes.Count))
            {
                this.ActiveNode = this.GetInitialSelectNode(this.SelectNodeList.Nodes) as Node;
            }
        }

        /// <summary>
        /// 選択可能なノードのリストを作成する
        /// </summary>
        /// <returns>整形の成否</returns>
        private bool PrepareSelectableNodeList()
        {
            bool ret = true;
            // Null for the duration of the walk and replaced only by a fully built list; any
            // exception during the walk leaves it null and makes the method return false.
            this.SelectNodeList = null;
            SelectableNodeList tmpSelectableNodeList = new SelectableNodeList();

            try
            {
                this.ExtractSelectableNodeList(this.Controller.Model.Nodes, ref tmpSelectableNodeList);
            }
            catch (System.Exception)
            {
                return ret = false;
            }

            this.SelectNodeList = tmpSelectableNodeList;

            return ret;
        }

        /// <summary>
        /// 選択可能なノードのリストを作成する再帰処理。
        /// </summary>
        private void ExtractSelectableNodeList(NodeCollection nodes, ref SelectableNodeList selectableList)
        {
            // Depth-first in collection order: a selectable group comes before its children, and
            // those children come before the group's next sibling. Example: [A, G(B, C), D], all
            // selectable, gives A, G, B, C, D with indexes 0 to 4.
            foreach (Node node in nodes)
            {
                if (node is ISelectableNode)
                {
                    ISelectableNode selectableNode = node as ISelectableNode;
                    selectableList.Add(selectableNode);
                }

                if(node is Group)
                {
                    Group group = node as Group;
                    if(group.Nodes.Count > 0)
                    {
                        this.ExtractSelectableNodeList(group.Nodes, ref selectableList);
                    }
                }
            }
        }

        /// <summary>
        /// 初期選択ノードの情報を取得する
        /// </summary>
        /// <param name="selectableList"></param>
        /// <returns>初期選択ノードの情報</returns>
        private ISelectableNode GetInitialSelectNode(List<ISelectableNode> selectableList)
        {
            ISelectableNode selectableNode;

            // An empty list gives null.
            if (selectableList.Any())
            {
                selectableNode = selectableList.First();
            }
            else
            {
                selectableNode = null;
            }

            return selectableNode;
        }

        /// <summary>
        /// アクティブノードが変わった時の呼び出しイベント
        /// </summary>
        /// <param name="activeNode"></param>
        private void OnActiveNodeChanged(Node activeNode)
        {
            // Handlers run synchronously inside the ActiveNode setter, after the refresh area has
            // been set.
            if (ActiveNodeChanged != null)
            {
                //イベントの発火
                ActiveNodeChanged(this, new ActiveNodeChangedEventArgs(activeNode));
            }
        }
    }   //end of class
}       //end of namespace
