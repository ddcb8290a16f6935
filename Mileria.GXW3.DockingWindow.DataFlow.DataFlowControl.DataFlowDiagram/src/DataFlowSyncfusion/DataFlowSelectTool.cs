/*
 * Implements a diagram selection tool that keeps an ordered list of selected nodes, a route of
 * nodes and connectors from the first selected node toward a root, and one active Node inside the
 * first selected node. Mouse-up either selects the first selectable node under the pointer or,
 * after a rubber-band drag, every visible selectable node the band touches. Arrow keys move the
 * active node. Each path funnels into UpdateSelection, which can merge the request with the
 * current selection according to the Shift and Ctrl keys. It then assigns SelectNodes before
 * ActiveNode, so that the route is recomputed from the new first node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Syncfusion.Windows.Forms.Diagram;
using Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// The first entry of SelectNodes is treated as the primary node. Its active node, route and
    /// key handling all depend on that position.
    /// </summary>
    internal class DataFlowSelectTool : UITool
    {
        /// <summary>
        /// Raised on every assignment to ActiveNode, including when the value has not changed.
        /// </summary>
        internal event EventHandler<ActiveNodeChangedEventArgs> ActiveNodeChanged;

        /// <summary>
        /// Nodes that currently carry the SelectState.Select flag, in selection order.
        /// </summary>
        private List<ISelectableNode> m_selectNodeList = new List<ISelectableNode>();

        /// <summary>
        /// Start node first, then alternating connector and node entries as built by
        /// GetSearchRouteToRootNode. Each entry carries the SelectState.Route flag.
        /// </summary>
        private List<ISelectableNode> m_routeNodeList = new List<ISelectableNode>();

        internal List<ISelectableNode> SelectNodes
        {
            get { return m_selectNodeList; }
            // Replaces the selection and keeps each node's Select flag in step with list
            // membership. The whole change is bracketed by the updater's Begin/EndUpdateDiagram.
            set
            {
                this.m_dataFlowUpdater.BeginUpdateDiagram();

                // A null value only empties the list; it does not touch the nodes' SelectState.
                if (null == value)
                {
                    m_selectNodeList.Clear();
                }
                else
                {
                    this.Controller.Model.LinkManager.Pause();

                    // The flag is removed from the old nodes before it is added to the new ones,
                    // so a node present in both keeps the flag.
                    m_selectNodeList.ForEach((node) => node.SelectState &= ~SelectState.Select);
                    m_selectNodeList.Clear();
                    foreach (ISelectableNode item in value)
                    {
                        item.SelectState |= SelectState.Select;
                        m_selectNodeList.Add(item);
                    }
                    
                    this.Controller.Model.LinkManager.Resume();
                }

                this.m_dataFlowUpdater.EndUpdateDiagram();
            }
        }

        private List<ISelectableNode> RouteNodes
        {
            get { return m_routeNodeList; }
            // Same flag bookkeeping as SelectNodes but for SelectState.Route, without the updater
            // bracket.
            set
            {
                // Null arrives from GetSearchRouteToRootNode when there is no start node or it is
                // a connector.
                if (null == value)
                {
                    m_routeNodeList.Clear();
                    return;
                }

                this.Controller.Model.LinkManager.Pause();

                m_routeNodeList.ForEach((node) => node.SelectState &= ~SelectState.Route);
                m_routeNodeList.Clear();
                foreach (ISelectableNode item in value)
                {
                    item.SelectState |= SelectState.Route;
                    m_routeNodeList.Add(item);
                }

                this.Controller.Model.LinkManager.Resume();
            }
        }

        internal Node ActiveNode
        {
            get { return m_activeNode; }
            private set
            {
                // The route is rebuilt only on a real change. It is rebuilt from SelectNodes,
                // which is why UpdateSelection assigns SelectNodes first.
                if (value != m_activeNode)
                {
                    m_activeNode = value;

                    this.m_dataFlowUpdater.BeginUpdateDiagram();
                    RouteNodes = GetSearchRouteToRootNode(SelectNodes.FirstOrDefault());
                    // The whole client area is invalidated because route flags may change on nodes
                    // anywhere in the view.
                    this.Controller.UpdateInfo.UpdateRefreshRect(this.Controller.View.ClientRectangle);
                    this.m_dataFlowUpdater.EndUpdateDiagram();
                }

                OnActiveNodeChanged(m_activeNode);
            }
        }
        private Node m_activeNode;

        private IDataFlowUpdater m_dataFlowUpdater;

        /// <summary>
        /// True once a pressed mouse has framed a large enough rectangle. It switches mouse-up to
        /// rubber-band selection.
        /// </summary>
        public bool Dragging
        {
            get { return m_dragging; }
            set
            {
                if (m_dragging != value)
                {
                    m_dragging = value;
                    // Only actual changes trigger the repaint in OnDraggingChanged.
                    OnDraggingChanged(value);
                }
            }
        }
        private bool m_dragging = false;

        public DataFlowSelectTool(DiagramController controller, IDataFlowUpdater dataFlowUpdater)
            : base(controller, Syncfusion.Windows.Forms.Diagram.Resources.Strings.Toolnames.Get(@"SelectTool"))
        {
            this.m_dataFlowUpdater = dataFlowUpdater;

            // The tool stays active after one action instead of handing control back after a
            // single click.
            this.SingleActionTool = false;

            // These subscriptions keep the selection consistent when nodes are added, removed or
            // collapsed outside this tool.
            this.Controller.Viewer.EventSink.NodeCollectionChanged += new CollectionExEventHandler(EventSink_NodeCollectionChanged);
            this.Controller.Model.EventSink.PropertyChanged += new PropertyChangedEventHandler(EventSink_PropertyChanged);
        }

        public override void DeactivateTool()
        {
            base.DeactivateTool();

            // Resets the drag state so a later activation starts in click mode.
            Dragging = false;
        }

        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            // A second button press while an action is in progress is swallowed, so the current
            // gesture is not restarted.
            if (InAction)
                return this;

            return base.ProcessMouseDown(evtArgs);
        }

        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            Tool tool = base.ProcessMouseMove(evtArgs);

            // Rendering of the rubber band is enabled only while an action is in progress.
            CanRender = false;

            if (InAction)
            {
                this.WorkRectPrev = this.WorkRect;
                // The frame rectangle between press point and current point becomes the work
                // rectangle. The previous one is kept for invalidation.
                this.WorkRect = Geometry.ConvertRectangle(this.GetFrameRectangle(false));
                this.m_rulerDisplayRect = WorkRect;

                // Dragging is decided by the rectangle's area compared with
                // CursorConstants.CurveRadius, not by distance. Once set, it stays true until
                // mouse-up or deactivation.
                if (this.WorkRect.Width * this.WorkRect.Height >= CursorConstants.CurveRadius)
                    Dragging = true;

                CanRender = true;
            }

            return tool;
        }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            Tool tool = base.ProcessMouseUp(evtArgs);
            if (!InAction)
                return tool;

            // Rubber-band path: the result is the set of visible selectable nodes touched by the
            // band.
            if (Dragging)
            {
                List<ISelectableNode> selectNodes = Controller.Model.Nodes.OfType<ISelectableNode>()
                                                    .Where(node => (node as Node).Visible && node.IsSelectable)
                                                    .ToList();
                // The band is in view coordinates and is converted so it can be compared with node
                // select rectangles.
                RectangleF rect = (RectangleF)this.Controller.ConvertToModelCoordinates(this.WorkRect);
                // Each node's select rectangle is truncated to integers before the intersection
                // test.
                selectNodes = selectNodes.Where(node => rect.IntersectsWith((RectangleF)new System.Drawing.Rectangle((int)node.GetSelectRectangle().X, (int)node.GetSelectRectangle().Y, (int)node.GetSelectRectangle().Width, (int)node.GetSelectRectangle().Height)))
                                                    .ToList();
                Node actieNode = null;
                if (selectNodes.Any())
                {
                    // Hits are ordered left to right, then top to bottom, using rounded
                    // coordinates.
                    selectNodes = selectNodes.OrderBy(node => (int)Math.Round(node.GetSelectRectangle().X)).ThenBy(node => (int)Math.Round(node.GetSelectRectangle().Y)).ToList();

                    PointF pt = CurrentPoint;
                    pt = this.Controller.ConvertToModelCoordinates(pt);
                    double minDistance = double.MaxValue;
                    ISelectableNode nearestSelectNode = null;
                    // The node whose pin point lies closest to the release point wins. On equal
                    // distances the earlier node in sort order is kept, because the comparison is
                    // strict.
                    foreach (ISelectableNode node in selectNodes)
                    {
                        PointF pinPoint = (node as Node).PinPoint;
                        double compDistance = Geometry.PointDistance(pt, pinPoint);
                        if (minDistance > compDistance)
                        {
                            nearestSelectNode = node;
                            minDistance = compDistance;
                        }
                    }

                    // The nearest node is moved to the front, so it becomes the primary node and
                    // supplies the active node.
                    selectNodes.Remove(nearestSelectNode);
                    selectNodes.Insert(0, nearestSelectNode);
                    actieNode = nearestSelectNode.GetActiveNode();
                }
                // An empty band still updates the selection when several nodes are selected.
                // AdjustSelection then collapses the selection to its current first node.
                if (selectNodes.Any() || 1 < SelectNodes.Count)
                {
                    UpdateSelection(selectNodes.ToArray(), actieNode);
                }
            }
            else
            {
                // Click path: it works on the first selectable node found at the release point in
                // model coordinates.
                PointF pt = CurrentPoint;
                pt = this.Controller.ConvertToModelCoordinates(pt);

                NodeCollection nodes =
                    HandlesHitTesting.GetAllNodesAtPoint(this.Controller.Model,
                    pt, false, true);

                ISelectableNode selectNode = null;
                foreach (object item in nodes)
                {
                    ISelectableNode node = item as Node as ISelectableNode;
                    if (null != node && node.IsSelectable)
                    {
                        selectNode = node;
                        break;
                    }
                }

                // Clicking empty space or a hidden node reduces a multi-selection to its primary
                // node, because AdjustSelection falls back to SelectNodes.First() and keeps
                // ActiveNode. A single selection is left untouched.
                if (null == selectNode || !(selectNode as Node).Visible)
                {
                    if (1 < SelectNodes.Count)
                    {
                        UpdateSelection(new ISelectableNode[] { }, null);
                    }
                    InAction = false;
                    return tool;
                }

                // A click on the node that hits no active part is ignored, and the selection stays
                // as it was.
                Node activeNode = selectNode.GetActiveNodeFromPosition(new PointF(pt.X, pt.Y));
                if (null == activeNode)
                {
                    InAction = false;
                    return tool;
                }

                using (new CurrentCurorKeeper())
                {
                    this.m_dataFlowUpdater.BeginUpdateDiagram();
                    // The node handles the click first. When it returns false, the link manager is
                    // paused while the diagram update is flushed and resumed afterwards.
                    bool pauseLinkManager = selectNode.OnMouseClick(evtArgs);
                    UpdateSelection(new ISelectableNode[] { selectNode }, activeNode);

                    if (!pauseLinkManager)
                    {
                        this.Controller.Model.LinkManager.Pause();
                    }
                    this.m_dataFlowUpdater.EndUpdateDiagram();

                    if (!pauseLinkManager)
                    {
                        this.Controller.Model.LinkManager.Resume();
                    }
                }
            }

            // Every path that reaches here ends the gesture and resets drag mode.
            InAction = false;
            Dragging = false;

            return tool;
        }

        [DllImport("USER32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// Arrow keys move the active node, either within the primary node or to a neighbouring
        /// node. Other keys are offered only to the primary node.
        /// </summary>
        public override Tool ProcessKeyDown(KeyEventArgs evtArgs)
        {
            // Nothing happens while dragging, without an active node, or when the key was already
            // handled.
            if (null != ActiveNode && !evtArgs.Handled && !Dragging)
            {
                using (new CurrentCurorKeeper())
                {
                    this.m_dataFlowUpdater.BeginUpdateDiagram();
                    // The primary node gets the key first. If it sets Handled, arrow navigation is
                    // skipped.
                    SelectNodes.FirstOrDefault().OnActiveNodeKeyDown(evtArgs);

                    // Captured before arrow handling sets Handled. The pause around
                    // EndUpdateDiagram applies whenever the node itself did not handle the key.
                    bool pauseLinkManager = !(evtArgs.Handled == true);
                    if (!evtArgs.Handled)
                    {
                        if (Keys.Up == evtArgs.KeyCode || Keys.Down == evtArgs.KeyCode || Keys.Left == evtArgs.KeyCode || Keys.Right == evtArgs.KeyCode)
                        {
                            Direction keyDirection = Direction.Up;
                            switch (evtArgs.KeyCode)
                            {
                                case Keys.Up:
                                    keyDirection = Direction.Up;
                                    break;
                                case Keys.Down:
                                    keyDirection = Direction.Down;
                                    break;
                                case Keys.Left:
                                    keyDirection = Direction.Left;
                                    break;
                                case Keys.Right:
                                    keyDirection = Direction.Right;
                                    break;
                            }

                            // 選択/アクティブ
                            ISelectableNode nextSelectNode = null;
                            Node nextActiveNode = null;
                            // When no move is possible in that direction, the current primary and
                            // active node are reapplied unchanged.
                            if (!GetNextActiveNode(keyDirection, out nextSelectNode, out nextActiveNode))
                            {
                                nextSelectNode = SelectNodes.FirstOrDefault();
                                nextActiveNode = ActiveNode;
                            }

                            // With Ctrl held, force is true, so AdjustSelection is skipped and the
                            // selection becomes exactly the one target node.
                            UpdateSelection(new ISelectableNode[] { nextSelectNode }, nextActiveNode, evtArgs.Control);
                            evtArgs.Handled = true;
                        }
                    }
                    if (pauseLinkManager)
                    {
                        this.Controller.Model.LinkManager.Pause();
                    }
                    this.m_dataFlowUpdater.EndUpdateDiagram();
                    if (pauseLinkManager)
                    {
                        this.Controller.Model.LinkManager.Resume();
                    }
                }
            }

            return base.ProcessKeyDown(evtArgs);
        }

        /// <summary>
        /// Keeps the selection valid as the model's node collection changes.
        /// </summary>
        void EventSink_NodeCollectionChanged(CollectionExEventArgs evtArgs)
        {
            // The first node inserted into an empty model becomes selected and active
            // automatically.
            if (CollectionExChangeType.Insert == evtArgs.ChangeType && 1 == Controller.Model.Nodes.Count)
            {
                ISelectableNode selectNode = evtArgs.Element as ISelectableNode;
                if (null != selectNode)
                {
                    UpdateSelection(new ISelectableNode[] { selectNode }, selectNode.GetActiveNode());
                }
            }
            else if (CollectionExChangeType.Clear == evtArgs.ChangeType || (CollectionExChangeType.Remove == evtArgs.ChangeType && 0 == Controller.Model.Nodes.Count))
            {
                // Passing null skips AdjustSelection, clears the list and sets ActiveNode to null.
                // That rebuilds the route from no node and clears it as well.
                UpdateSelection(null, null);
            }
        }

        void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            if (DiagramPropertyName.IsCollapsed == evtArgs.PropertyName)
            {
                // After a collapse, nodes that became hidden are dropped from the selection. The
                // active element is cleared only when no selected node remains.
                SelectNodes = SelectNodes.Where(node => (node as Node).Visible).ToList();
                // Assigning SelectNodes above re-runs the Select flag bookkeeping for the
                // surviving nodes.
                if (!SelectNodes.Any() && null != ActiveNode)
                {
                    ActiveNode = null;
                }
            }
        }

        /// <summary>
        /// Moves the selection to the last route entry, which is the farthest node reached toward
        /// the root. An empty route does nothing.
        /// </summary>
        public void SetActiveNodeToRoot()
        {
            if (null != m_routeNodeList && m_routeNodeList.Any())
            {
                ISelectableNode selectNode = m_routeNodeList.LastOrDefault();
                if (null != selectNode)
                {
                    this.m_dataFlowUpdater.BeginUpdateDiagram();
                    UpdateSelection(new ISelectableNode[] { selectNode }, selectNode.GetActiveNode());
                    // The link manager is paused only around flushing the update, as in the click
                    // and key paths.
                    this.Controller.Model.LinkManager.Pause();
                    this.m_dataFlowUpdater.EndUpdateDiagram();
                    this.Controller.Model.LinkManager.Resume();
                }
            }
        }

        /// <summary>
        /// Selects all visible selectable nodes while keeping the current primary node first. It
        /// does nothing if nothing is selected yet.
        /// </summary>
        public void SelectAll()
        {
            List<ISelectableNode> selectAllNodes = Controller.Model.Nodes.OfType<ISelectableNode>()
                                                .Where(node => (node as Node).Visible && node.IsSelectable)
                                                .ToList();

            if (!selectAllNodes.Any())
            {
                return;
            }

            // Same left-to-right, top-to-bottom order as rubber-band selection.
            selectAllNodes = selectAllNodes.OrderBy(node => (int)Math.Round(node.GetSelectRectangle().X)).ThenBy(node => (int)Math.Round(node.GetSelectRectangle().Y)).ToList();
            ISelectableNode activeNode = SelectNodes.FirstOrDefault();
            if (null != activeNode)
            {
                selectAllNodes.Remove(activeNode);
                selectAllNodes.Insert(0, activeNode);
            }
            else
            {
                return;
            }

            // Force bypasses the Shift/Ctrl merging so the result is exactly the full node list.
            UpdateSelection(selectAllNodes.ToArray(), activeNode.GetActiveNode(), true);
        }

        /// <summary>
        /// GetKeyState sets the high bit of its short result while the key is down, so a negative
        /// value means pressed. This reads the live keyboard state, not the event's modifiers.
        /// </summary>
        private bool IsKeyPress(Keys KeyCode)
        {
            return (GetKeyState((int)KeyCode) < 0) ? true : false;
        }

        /// <summary>
        /// Walks from the start node along connectors until a node whose SourceDestination is Root.
        /// Example: start S (Source) leaves through e1 to n1 (Root), giving [S, e1, n1].
        /// </summary>
        private List<ISelectableNode> GetSearchRouteToRootNode(ISelectableNode searchStartNode)
        {
            List<ISelectableNode> routeNodes = new List<ISelectableNode>();
            // Connectors cannot start a route; the null result clears RouteNodes.
            if (searchStartNode as ConnectorBase != null)
                return null;

            if (null == searchStartNode)
                return null;

            routeNodes.Add(searchStartNode);

            var currentNode = searchStartNode as Node;
            var sourceDestination = searchStartNode.SourceDestination;
            // Any SourceDestination other than Source or Destination stops the walk at the current
            // node.
            while (SourceDestination.Root != sourceDestination)
            {
                ConnectorBase selectedEdge = null;
                Node nextNode = null;
                switch (sourceDestination)
                {
                    case SourceDestination.Source:
                    case SourceDestination.Destination:
                        // Source nodes follow their first leaving edge forward; Destination nodes
                        // follow their first entering edge backward. Edge collections that are not
                        // ArrayList end the walk.
                        var edges = (SourceDestination.Source == sourceDestination ? currentNode.EdgesLeaving : currentNode.EdgesEntering) as System.Collections.ArrayList;
                        if (null != edges && 0 < edges.Count)
                        {
                            selectedEdge = edges[0] as ConnectorBase;
                            if (selectedEdge != null)
                            {
                                nextNode = (SourceDestination.Source == sourceDestination ? selectedEdge.ToNode : selectedEdge.FromNode) as Node;
                            }
                        }
                        break;
                    default:
                        break;
                }
                // A dead end returns the partial route gathered so far.
                if (null == selectedEdge || null == nextNode)
                    break;

                // Both the connector and the node are recorded, so both get the Route flag.
                routeNodes.Add(selectedEdge as ISelectableNode);
                routeNodes.Add(nextNode as ISelectableNode);

                currentNode = nextNode;
                sourceDestination = (currentNode as ISelectableNode).SourceDestination;
            }

            return routeNodes;
        }

        /// <summary>
        /// Navigation first stays inside the primary node and moves to another node only when the
        /// primary node has no internal target in that direction.
        /// </summary>
        private bool GetNextActiveNode(Direction direction, out ISelectableNode nextSelectNode, out Node nextActiveNode)
        {
            nextSelectNode = null;
            nextActiveNode = null;

            // The primary node resolves the next internal node from the current ActiveNode.
            nextActiveNode = SelectNodes.FirstOrDefault().GetInternalNode(ActiveNode, direction);
            if (null != nextActiveNode)
            {
                nextSelectNode = SelectNodes.FirstOrDefault();
                return true;
            }

            ISelectableNode adjacentNode = GetAdjacentNode(SelectNodes.FirstOrDefault(), direction);
            if (null != adjacentNode)
            {
                nextSelectNode = adjacentNode;
                // When the move crosses to another node, that node's default active node is used.
                nextActiveNode = adjacentNode.GetActiveNode();
                return true;
            }

            return false;
        }
        /// <summary>
        /// Left and Right follow the first entering or leaving edge. Up and Down search the same
        /// column for the nearest visible selectable node.
        /// </summary>
        private ISelectableNode GetAdjacentNode(ISelectableNode currentNode, Direction direction)
        {
            Node current = currentNode as Node;
            if (null == current)
            {
                return null;
            }

            Node adjacentNode = null;
            switch (direction)
            {
                case Direction.Left:
                case Direction.Right:
                    {
                        // Left goes to the source of the first entering edge, Right to the target
                        // of the first leaving edge. The target only has to be visible.
                        var edges = (Direction.Left == direction ? current.EdgesEntering : current.EdgesLeaving) as System.Collections.ArrayList;
                        if (null != edges && 0 < edges.Count)
                        {
                            ConnectorBase edge = edges[0] as ConnectorBase;
                            if (null != edge)
                            {
                                Node edgeAdjacentNode = (Direction.Left == direction ? edge.FromNode : edge.ToNode) as Node;
                                if (null != edgeAdjacentNode && edgeAdjacentNode.Visible)
                                {
                                    adjacentNode = edgeAdjacentNode;
                                }
                            }
                        }
                    }
                    break;
                case Direction.Up:
                case Direction.Down:
                    {
                        // Candidates share the current node's ColNumber. The current node drops
                        // out through the strict Y comparisons below.
                        IEnumerable<ISelectableNode> compNodes = Controller.Model.Nodes
                            .OfType<ISelectableNode>()
                            .Where(node => node.IsSelectable)
                            .Where(node => currentNode.ColNumber == node.ColNumber)
                            .Where(node => (node as Node).Visible);

                        if (Direction.Up == direction)
                        {
                            compNodes = compNodes.Where(node => current.BoundingRectangle.Y > (node as Node).BoundingRectangle.Y);
                        }
                        else
                        {
                            compNodes = compNodes.Where(node => current.BoundingRectangle.Y < (node as Node).BoundingRectangle.Y);
                        }

                        if (compNodes.Any())
                        {
                            // Nearest by Y wins. With current Y=100 and candidates at 20, 60 and
                            // 140, Up yields 60 and Down yields 140.
                            var orderedNodes = compNodes.OrderBy(node => (node as Node).BoundingRectangle.Y);
                            adjacentNode = (Direction.Up == direction ? orderedNodes.Last() : orderedNodes.First()) as Node;
                        }
                    }
                    break;
                default:
                    break;
            }

            return adjacentNode as ISelectableNode;
        }

        private void OnActiveNodeChanged(Node activeNode)
        {
            if (null != ActiveNodeChanged)
            {
                ActiveNodeChanged(this, new ActiveNodeChangedEventArgs(activeNode));
            }
        }

        /// <summary>
        /// Invalidates the whole view so the rubber band is drawn or erased.
        /// </summary>
        private void OnDraggingChanged(bool dragging)
        {
            this.Controller.UpdateInfo.UpdateRefreshRect(this.Controller.View.ClientRectangle);
        }

        /// <summary>
        /// The central selection entry point. The force flag skips Shift/Ctrl merging.
        /// </summary>
        private void UpdateSelection(ISelectableNode[] selectNodes, Node activeNode, bool force = false)
        {
            if (!force)
            {
                AdjustSelection(ref selectNodes, ref activeNode);
            }

            this.m_dataFlowUpdater.BeginUpdateDiagram();
            // Selection must be assigned before ActiveNode, because the ActiveNode setter routes
            // from SelectNodes.FirstOrDefault().
            SelectNodes = null != selectNodes ? selectNodes.ToList() : null;
            ActiveNode = activeNode;
            this.m_dataFlowUpdater.EndUpdateDiagram();
        }
        /// <summary>
        /// Merges a requested selection with the current one according to the live Shift and Ctrl
        /// key state, and may pick a different active node.
        /// </summary>
        private void AdjustSelection(ref ISelectableNode[] selectNodes, ref Node activeNode)
        {
            // A null request, or no current selection, leaves the request as given.
            if (null == selectNodes || !SelectNodes.Any())
            {
                return;
            }

            List<ISelectableNode> completeSelectNodes = new List<ISelectableNode>();
            bool ctrlKey = IsKeyPress(Keys.ControlKey);
            // With Shift or Ctrl held, the current selection is kept as a base. Without either,
            // the result is just the request.
            if (IsKeyPress(Keys.ShiftKey) || ctrlKey)
            {
                completeSelectNodes.AddRange(SelectNodes);
            }

            // Inserting in reverse at the front keeps the requested nodes, in their order, ahead
            // of the kept ones. Current [A,B] with Shift and a click on C gives [C,A,B].
            foreach (ISelectableNode node in Enumerable.Reverse(selectNodes))
            {
                if (completeSelectNodes.Contains(node))
                {
                    // Ctrl toggles: with current [A,B], Ctrl and a click on B, B is removed,
                    // leaving [A].
                    if (ctrlKey)
                    {
                        completeSelectNodes.Remove(node);
                    }
                    else if (node == selectNodes.First())
                    {
                        completeSelectNodes.Remove(node);
                        completeSelectNodes.Insert(0, node);
                    }
                }
                else
                {
                    completeSelectNodes.Insert(0, node);
                }
            }

            // The result is never left empty. It falls back to the current primary node, or to the
            // first requested node.
            if (!completeSelectNodes.Any())
            {
                if (!selectNodes.Any())
                {
                    completeSelectNodes.Add(SelectNodes.First());
                }
                else
                {
                    completeSelectNodes.Add(selectNodes.First());
                }
            }
            // An empty request keeps the current active node. A changed first node, as in the Ctrl
            // example where A becomes first, takes that node's default active node.
            if (!selectNodes.Any())
            {
                activeNode = ActiveNode;
            }
            else
            {
                if (selectNodes.FirstOrDefault() != completeSelectNodes.FirstOrDefault())
                {
                    ISelectableNode firstNode = completeSelectNodes.FirstOrDefault();
                    if (null != firstNode)
                    {
                        activeNode = firstNode.GetActiveNode();
                    }
                }
            }

            selectNodes = completeSelectNodes.ToArray();
        }
    }
}
