/*
 * Shifts diagram nodes vertically when a node expands, collapses or changes size, so the nodes
 * below it make or give back room. Property-changing notifications capture heights before the
 * change: a collapse offset goes into m_context, and pre-change sizes go into PendingInfo while
 * layout is suspended. Property-changed notifications, or the outermost ResumeLayout, then apply
 * the offset to the nodes CollectAffectedNodes finds below the changed subtree. Every move goes
 * through DoOffsetY with UpdatingLayout set and the event sink paused, so moves do not re-enter
 * the handlers. After each pass LayoutCompleted reports the moved nodes with those whose
 * visibility or size changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// データフロー図用LayoutManager
    /// </summary>
    /// <remarks>
    /// このクラスは子ノードを持つノードの展開／折り畳み時に自動レイアウト処理をサポートする。
    /// このクラスを利用の際は<see cref="Syncfusion.Windows.Forms.Diagram.Model"/>クラスの
    /// <see cref="Syncfusion.Windows.Forms.Diagram.Model.AutoLayout"/>を<c>false</c>にセットしなければならない。
    /// </remarks>
    //Designer上で別Nodeのプロパティとして表示されないようにする
    [System.ComponentModel.DesignerCategory("")]
    class DataFlowLayoutManager : LayoutManager, ILayoutSuspendable
    {
        /// <summary>
        /// Guards Dispose so the event sink handler is removed and the base disposed only once.
        /// </summary>
        private bool m_disposed = false;
        /// <summary>
        /// Set when IsCollapsed or IsExpanded is changing and cleared by the changed notification
        /// that follows; while set, Visible changes are logged for the LayoutCompleted report.
        /// </summary>
        private bool ExpandCollapseProcessing { get; set; }

        #region イベント
        /// <summary>
        /// レイアウト完了時に発生するイベント。
        /// </summary>
        /// <remarks>
        /// このイベントデータには展開／折り畳み操作によるノード移動による影響をうける
        /// ノードリストが格納される。
        /// DataFlowControlはこれのイベントに登録し、必要に応じてノードの接続先クリップ位置を再作成する。
        /// </remarks>
        public event EventHandler<LayoutCompletedEventArgs> LayoutCompleted;
        #endregion

        #region プロパティ
        /// <summary>
        /// 水平スペーシング量。
        /// </summary>
        /// <value>
        /// デフォルト値は10
        /// </value>
        public int HorizontalSpacing
        {
            get
            {
                return m_horizontalSpacing;
            }
            set
            {
                m_horizontalSpacing = value;
            }
        }

        /// <summary>
        /// 垂直スペーシング量。
        /// </summary>
        /// <value>既定は10</value>
        /// <remarks>
        /// 同じ親を持つスペーシングのデフォルト値を設定する。
        /// </remarks>
        public int VerticalSpacing
        {
            get
            {
                return m_verticalSpacing;
            }
            set
            {
                m_verticalSpacing = value;
                // Also assigned to LayoutHelper.VerticalSpacing, keeping the helper in step with
                // this manager's value.
                LayoutHelper.VerticalSpacing = value;
            }
        }

        private List<ILayoutableNode> VisibleChangedNodes
        {
            get
            {
                // Created on first use; holds nodes whose Visible changed during an expand or
                // collapse until the next DoLayout(context) reports and clears them.
                return m_visibleChangedNodes ?? (m_visibleChangedNodes = new List<ILayoutableNode>());
            }
        }

        private int m_horizontalSpacing = 10;
        private int m_verticalSpacing = 10;

        private List<ILayoutableNode> m_visibleChangedNodes = null;
        #endregion

        #region パブリックメソッド
        #region パブリック
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model">このLayoutManagerを適用する<see cref="Model"/></param>
        public DataFlowLayoutManager(Model model)
            : base(model)
        {
            ((EventSink)this.Model.EventSink).PropertyChanging += OnPropertyChanging;
        }

        protected override void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }

            // Only a managed dispose unhooks PropertyChanging; the finalizer path leaves the event
            // sink alone.
            if (disposing)
            {
                ((EventSink)this.Model.EventSink).PropertyChanging -= OnPropertyChanging;
            }
            base.Dispose(disposing);
            m_disposed = true;
        }

        /// <summary>
        /// PropertyChangingイベントのハンドラ。
        /// このメソッドは当クラスを親とするクラスの派生クラスにてイベントハンドラとして利用する。
        /// </summary>
        /// <param name="evtArgs">イベント引数</param>
        protected virtual void OnPropertyChanging(PropertyChangingEventArgs evtArgs)
        {
            // 自動レイアウト処理に関係しないイベントの場合は何もしない
            if (!CanLayout())
            {
                // DoLayout sets UpdatingLayout while moving nodes, so this manager's own pin
                // changes fail CanLayout and are ignored here.
                return;
            }

            // While suspended only LayoutNodeSize is recorded; expand, collapse and visibility
            // changes arriving now are dropped.
            if(IsLayoutSuspended)
            {
                // Pendingリストの作成
                AddPending(evtArgs);
                return;
            }

            // The subtree height is taken here, before the collapse takes effect, and the
            // resulting offset is held in m_context until OnPropertyChanged applies it.
            if (evtArgs.PropertyName == DiagramPropertyName.IsCollapsed)
            {
                // 展開/収縮処理中のフラグをON
                ExpandCollapseProcessing = true;

                // イベントが発生したノードを取得
                ILayoutableNode layoutableNode = evtArgs.PropertyContainer as ILayoutableNode;

                // A column 0 node is the starting node, which has no parent and so nothing to
                // shift; the processing flag stays set until the changed notification clears it.
                if (layoutableNode.ColIndex == 0)
                {
                    return;
                }

                // 展開時の高さと収縮時（現在の高さ）との差を求める
                int expandHeight = LayoutHelper.GetHeights(layoutableNode, layoutableNode.ColIndex < 0, true);
                int collapseHeight = LayoutHelper.GetHeight(layoutableNode);

                // The stored offset is negative: a subtree 300 tall on a node 60 tall gives 60 -
                // 300 = -240, moving every affected node up 240. If the subtree is no taller than
                // the node, nothing is stored and the collapse lays out with an empty context.
                if (expandHeight > collapseHeight)
                {
                    LayoutContext context = new LayoutContext()
                    {
                        AffectedNodes = CollectAffectedNodes(layoutableNode),
                        OffsetYValue = collapseHeight - expandHeight
                    };

                    m_context = context;
                }
            }
            else if (evtArgs.PropertyName == DiagramPropertyName.IsExpanded)
            {
                // Expansion needs no measurement beforehand; its offset is computed once the
                // change is done.
                ExpandCollapseProcessing = true;
            }
            // Visibleプロパティ変更 
            // 展開/折り畳み処理中に表示状態が変わったノードを記録する
            else if (evtArgs.PropertyName == DPN.Visible)
            {
                // Visibility changes outside an expand or collapse are not recorded.
                if (ExpandCollapseProcessing)
                {
                    ILayoutableNode layoutableNode = evtArgs.PropertyContainer as ILayoutableNode;

                    if (layoutableNode != null)
                    {
                        VisibleChangedNodes.Add(layoutableNode);
                    }
                }
            }
        }

        /// <summary>
        /// PropertyChangedイベントのハンドラ。
        /// このメソッドは当クラスを親とするクラスの派生クラスにてイベントハンドラとして利用する。
        /// </summary>
        /// <param name="evtArgs"></param>
        protected override void OnPropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            // 自動レイアウト処理に関係しないイベントの場合は何もしない
            if (!CanLayout())
            {
                return;
            }

            if (IsLayoutSuspended)
            {
                // 一時停止中にイベントは通ってこないと思うが念のため
                return;
            }

            // 展開
            if (evtArgs.PropertyName == DiagramPropertyName.IsExpanded           // 自分から直接展開
                || evtArgs.PropertyName == DiagramPropertyName.SrcDstNodeCreated
                )
            {
                // SrcDstNodeCreated is handled exactly like an expansion.
                ExpandCollapseProcessing = false;

                // 展開 or 折り畳みされたノードの取得
                ILayoutableNode layoutableNode = evtArgs.NodeAffected as ILayoutableNode;

                // 始端ノードの場合は移動対象なし
                if (layoutableNode.ColIndex == 0)
                {
                    // A starting node moves nothing, but DoLayout still raises LayoutCompleted
                    // with the nodes whose visibility changed.
                    DoLayout(new LayoutContext());
                }
                // それ以外は、展開された場合のオフセット場所の修正で済む
                else
                {
                    int height = LayoutHelper.GetHeight(layoutableNode);
                    int heights = LayoutHelper.GetHeights(layoutableNode, layoutableNode.ColIndex < 0, true);

                    // Offset is positive here: a node 60 tall whose expanded subtree is 300 tall
                    // moves the affected nodes down 240. Otherwise nothing moves, but the
                    // completion event is still raised.
                    if (height < heights)
                    {
                        LayoutContext context = new LayoutContext()
                        {
                            AffectedNodes = CollectAffectedNodes(layoutableNode),
                            OffsetYValue = heights - height
                        };

                        DoLayout(context);
                    }
                    else
                    {
                        DoLayout(new LayoutContext());
                    }

                }
            }
            else if (evtArgs.PropertyName == DiagramPropertyName.IsCollapsed)
            {
                ExpandCollapseProcessing = false;
            
                // Applies the offset captured while the collapse was changing, or an empty context
                // when none was stored, then discards it so it cannot carry over to a later
                // collapse.
                DoLayout(m_context ?? new LayoutContext());
                
                m_context = null;
            }
        }

        /// <summary>
        /// SubClasss処理実行一時停止処理
        /// 
        /// This method Suspends the Layout invocation by the
        /// Generic Layout Manager. Useful to control the Layout 
        /// processing when subclass of this LayoutManager is
        /// modifying the diagram's content during a state of the lifecycle
        /// of an object.
        /// </summary>
        public void SuspendLayout()
        {
            // Calls nest: each SuspendLayout needs a matching ResumeLayout, and only the outermost
            // resume runs the pending layout.
            m_layoutSuspendCount++; ;
        }

        /// <summary>
        /// SubClasss処理実行再開処理
        /// 
        /// This method resumes the Layout invocation by the
        /// Generic Layout Manager.Used when subclass of this 
        /// LayoutManager
        /// is done with modifying the diagram's content thus allows
        /// presenting the diagram.
        /// </summary>
        public void ResumeLayout()
        {
            // Resuming when not suspended does nothing, so an extra call cannot push the count
            // below zero.
            if (m_layoutSuspendCount > 0)
            {
                --m_layoutSuspendCount;
                // Order matters: offsets are built from the recorded sizes, DoLayout() applies
                // them and clears the pending maps, and then CollectedNodeSet is emptied so later
                // collection climbs through all parents again.
                if(m_layoutSuspendCount == 0)
                {
                    // 実行再開前に
                    // ・Layoutするノードセットの作成
                    // ・Layoutする為の移動量作成
                    CreatePendingContext();

                    // 再開：保留中の移動処理を実行
                    DoLayout();

                    CollectedNodeSet.Clear();
                }
            }
        }

        #endregion 

        #region プライベート
        private bool IsLayoutSuspended
        {
            get
            {
                return m_layoutSuspendCount > 0;
            }
        }

        /// <summary>
        /// Pending nodes gathered by CreatePendingContext, then reported and cleared by DoLayout().
        /// </summary>
        private List<ILayoutableNode> SizeChangedNodes
        {
            get
            {
                return m_sizeChangedNodes ?? (m_sizeChangedNodes = new List<ILayoutableNode>() );
            }
        }

        /// <summary>
        /// Nodes whose subtree height changed in the current resume; CollectAffectedNodes does not
        /// climb through a parent in this set. It is filled only in CreatePendingContext and
        /// emptied at the end of the outermost ResumeLayout.
        /// </summary>
        private HashSet<ILayoutableNode> CollectedNodeSet
        {
            get
            {
                return m_collectedNodeSet ?? (m_collectedNodeSet = new HashSet<ILayoutableNode>());
            }
        }

        /// <summary>
        /// Summed Y offset per node to move; several size changes touching one node add up.
        /// </summary>
        private Dictionary<ILayoutableNode, int> PendingContext
        {
            get
            {
                return m_pendingContext ?? (m_pendingContext = new Dictionary<ILayoutableNode, int>());
            }
        }

        /// <summary>
        /// Height of each resized node as it was before its first change in the current suspension.
        /// </summary>
        private Dictionary<ILayoutableNode, int> PendingInfo
        {
            get
            {
                return m_pendingInfo ?? (m_pendingInfo = new Dictionary<ILayoutableNode, int>());
            }
        }

        private void AddPending(PropertyChangingEventArgs evtArgs)
        {
            // The first recorded height wins, so a node resized twice while suspended is still
            // compared against its size before suspension.
            if (evtArgs.PropertyName == DiagramPropertyName.LayoutNodeSize)
            {
                ILayoutableNode layoutableNode = evtArgs.PropertyContainer as ILayoutableNode;

                if(!PendingInfo.ContainsKey(layoutableNode))
                {
                    PendingInfo.Add(layoutableNode, LayoutHelper.GetHeight(layoutableNode));
                }
            }
        }

        private void CreatePendingContext()
        {
            // Declared null first so the lambda can call itself recursively.
            Func<ILayoutableNode, bool, bool, int> GetBFHeights = null;
            // Recomputes a subtree height as it was before the pending size changes. Each visible
            // child toward the given side contributes its own such height. A node's own height is
            // its recorded pre-change value, or its current one if unrecorded, and the larger of
            // that and the children's sum wins. Own 40 with children 30 and 50 gives max(40, 80) =
            // 80.
            GetBFHeights = (ILayoutableNode node, bool directionLeft, bool visibleOnly) =>
            {
                int syoki = 0;
                foreach (var n in directionLeft ? LayoutHelper.LeftNodes(node) : LayoutHelper.RightNodes(node))
                {
                    if (!visibleOnly || n.Node.Visible)
                    {
                        syoki += GetBFHeights(n, directionLeft, visibleOnly);
                    }
                }
                
                var bunki = 0;
                if (PendingInfo.ContainsKey(node))
                {
                    bunki = PendingInfo[node];
                }
                else
                {
                    bunki = LayoutHelper.GetHeight(node);
                }
                
                return Math.Max(bunki, syoki);
            };

            foreach (var node in PendingInfo.Keys)
            {
                int offsetValue = 0;
                int beforeLayoutValue = GetBFHeights(node, node.ColIndex < 0, true);
                // Offset is the current subtree height minus the pre-change one: 80 before and 140
                // now gives +60 for every node below.
                offsetValue = LayoutHelper.GetHeights(node, node.ColIndex < 0, true) - beforeLayoutValue;

                if (offsetValue != 0)
                {
                    foreach (var aNode in CollectAffectedNodes(node))
                    {
                        int oldValue;
                        // Offsets from several pending nodes add up per affected node: +60 from
                        // one and -20 from another moves it +40.
                        if (PendingContext.TryGetValue(aNode, out oldValue))
                        {
                            oldValue += offsetValue;
                            PendingContext[aNode] = oldValue;
                        }
                        else
                        {
                            PendingContext.Add(aNode, offsetValue);
                        }
                    }

                    // Once added, later CollectAffectedNodes calls for this node's children stop
                    // climbing at it.
                    if (!CollectedNodeSet.Contains(node))
                    {
                        CollectedNodeSet.Add(node);
                    }
                }
                
                // Every pending node is reported, including those whose offset came out as zero.
                SizeChangedNodes.Add(node);
            }
        }

        /// <summary>
        /// Returns false without moving anything; the moves here come only from the property-change
        /// handlers and ResumeLayout.
        /// </summary>
        public override bool UpdateLayout(object contextInfo)
        {
            return false;
        }

        private bool CanLayout()
        {
            return AutoLayout && !UpdatingLayout;
        }
 
        #endregion

        #endregion

        #region プロテクテッドメソッド

        #region プロテクテッド
        /// <summary>
        /// 展開／縮小により移動処理対象を洗い出す
        /// </summary>
        /// <param name="node">展開／縮小の起点のノード</param>
        /// <returns>移動処理対象のノードリスト</returns>
        protected List<ILayoutableNode> CollectAffectedNodes(ILayoutableNode node)
        {
            // A column 0 node yields an empty list, which also ends the upward recursion.
            var retVal = new List<ILayoutableNode>();
            if (node.ColIndex == 0) return retVal;

            ILayoutableNode aNode;
            // The parent is the single neighbour on the root side: left for positive columns,
            // right for negative. SingleOrDefault throws if there is more than one.
            aNode = (node.ColIndex > 0 ? LayoutHelper.LeftNodes(node) : LayoutHelper.RightNodes(node)).SingleOrDefault();
            if (aNode == null) return retVal;

            // Siblings are the parent's children on the node's own side, in the order LayoutHelper
            // returns them.
            var sibling = node.ColIndex < 0 ? LayoutHelper.LeftNodes(aNode) : LayoutHelper.RightNodes(aNode);

            var foundNodeSelf = false;
            // Only siblings after the node are taken, each with its nodes further outward; for
            // siblings A, B, C with B changed, C and C's subtree are collected and A is not.
            foreach (var s in sibling)
            {
                if (s == node)
                {
                    foundNodeSelf = true;
                }
                else if (foundNodeSelf)
                {
                    retVal.Add(s);
                    retVal.AddRange(LayoutHelper.GetNodes(s, node.ColIndex < 0, false));
                }
            }

            // Then the parent's following siblings are added by recursion up to the starting node,
            // unless this node is hidden or the parent was already collected in the current
            // resume.
            if (node.Node.Visible && !CollectedNodeSet.Contains(aNode))
            {
                retVal.AddRange(CollectAffectedNodes(aNode));
            }

            return retVal;
        }
        #endregion

        #endregion

        #region プライベートメソッド
        #region プライベート
        private void DoLayout(LayoutContext context)
        {
            // Setting UpdatingLayout and pausing the event sink keep the pin moves from feeding
            // back into OnPropertyChanging and OnPropertyChanged.
            UpdatingLayout = true;
            ((Service)Model.EventSink).Pause();
            
            foreach (var affectedNode in context.AffectedNodes)
            {
                DoOffsetY(affectedNode, context.OffsetYValue);
            }
            
            ((Service)Model.EventSink).Resume();
            UpdatingLayout = false;

            // 展開／折り畳みによるレイアウト変更が発生したノードリストを通知する
            // 情報取得する容易さから展開、格納状態になったノードを返す用にする
            IEnumerable<ILayoutableNode> changedNodeList = VisibleChangedNodes.Concat(context.AffectedNodes);
            // Concat is lazy over live lists, so handlers must enumerate ChangedNodes during the
            // event, because VisibleChangedNodes is cleared right after. The same node can appear
            // more than once.
            OnLayoutCompleted(new LayoutCompletedEventArgs(changedNodeList));
            VisibleChangedNodes.Clear();
        }

        private void DoLayout()
        {
            UpdatingLayout = true;
            ((Service)Model.EventSink).Pause();

            // Each node moves once, by its summed offset from CreatePendingContext.
            foreach (var context in PendingContext)
            {
                DoOffsetY(context.Key, context.Value);
            }

            ((Service)Model.EventSink).Resume();
            UpdatingLayout = false;

            // サイズ変更によるレイアウト変更が発生したノードリストを通知する
            IEnumerable<ILayoutableNode> changedNodeList = SizeChangedNodes.Concat(PendingContext.Keys);
            // Same lazy Concat: SizeChangedNodes and PendingContext are cleared after the event
            // returns, so a stored ChangedNodes read later yields nothing.
            OnLayoutCompleted(new LayoutCompletedEventArgs(changedNodeList));
            SizeChangedNodes.Clear();

            // PendingInfo is cleared only here, so the next suspension records heights afresh.
            PendingContext.Clear();
            PendingInfo.Clear();
        }

        private void DoOffsetY(ILayoutableNode node, int offsetValue)
        {
            PointF[] pin = new PointF[1];
            IUnitIndependent set = node.Node;
            // The pin is read in the model's measurement units, the same units used to write it
            // back.
            pin[0] = set.GetPinPoint(Model.MeasurementUnits);

            // The parents' transformation maps the pin out of the parent's local space, the offset
            // is added there, and the inverse maps it back, so a node inside a transformed parent
            // still moves by offsetValue in that outer space.
            using (Matrix matrix = HandlesHitTesting.GetParentsTransformations(node.Node, false))
            {
                matrix.TransformPoints(pin);

                pin[0].Y += offsetValue;

                matrix.Invert();
                matrix.TransformPoints(pin);

                set.SetPinPoint(pin[0], Model.MeasurementUnits);
            }
        }

        /// <summary>
        /// LayoutCompleted変更通知イベントを発火させる
        /// </summary>
        /// <param name="evtArgs">LayoutCompletedEventArgs</param>
        protected virtual void OnLayoutCompleted(LayoutCompletedEventArgs evtArgs)
        {
            // Handlers run synchronously before DoLayout clears its lists; with none attached
            // nothing is raised.
            if (LayoutCompleted != null)
            {
                LayoutCompleted(this, evtArgs);
            }
        }
        #endregion

        #region メンバ
        /// <summary>
        /// One expand or collapse move: a node list and one Y offset shared by all of them.
        /// </summary>
        private class LayoutContext
        {
            private List<ILayoutableNode> m_affectedNodes = null;

            /// <summary>影響あるノードリスト</summary>
            public List<ILayoutableNode> AffectedNodes
            {
                get
                {
                    // Created on first use, so a default context iterates an empty list and moves
                    // nothing.
                    return m_affectedNodes ?? (m_affectedNodes = new List<ILayoutableNode>());
                }
                set
                {
                    m_affectedNodes = value;
                }
            }

            /// <summary>移動量</summary>
            /// <remarks>マイナス値は縮小したときの例。</remarks>
            public int OffsetYValue { get; set; }
        }

        /// <summary>
        /// Collapse offset captured while IsCollapsed is changing, and consumed and nulled once it
        /// has changed.
        /// </summary>
        private LayoutContext m_context = null;
        private int m_layoutSuspendCount = 0;
        private HashSet<ILayoutableNode> m_collectedNodeSet = null;
        private Dictionary<ILayoutableNode, int> m_pendingContext = null;

        private List<ILayoutableNode> m_sizeChangedNodes = null;
        private Dictionary<ILayoutableNode, int> m_pendingInfo = null;
        #endregion
        #endregion
    }
}
