// Stand-in for the controller and tools of Syncfusion.Windows.Forms.Diagram: the controller keeps
// the selection and hands mouse and key input to the active tool; each tool returns the tool that
// takes over (select -> move -> select, and so on).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Area of the control to repaint after a change.</summary>
    public partial class UpdateInfo
    {
        public RectangleF RefreshRect { get; private set; }

        public void UpdateRefreshRect(RectangleF rect)
        {
            RefreshRect = RefreshRect.IsEmpty ? rect : RectangleF.Union(RefreshRect, rect);
        }

        public void Reset()
        {
            RefreshRect = RectangleF.Empty;
        }
    }

    /// <summary>Base of the diagram's controllers: the selection and the model it works on.</summary>
    public abstract class Controller
    {
        public abstract Model Model { get; }

        public NodeCollection SelectionList { get; protected set; }
    }

    /// <summary>Routes input to tools and keeps the selection.</summary>
    public partial class DiagramController : Controller
    {
        private readonly Dictionary<string, Tool> m_Tools = new Dictionary<string, Tool>();
        private Tool m_ActiveTool;

        public DiagramController()
        {
            SelectionList = new NodeCollection();
            UpdateInfo = new UpdateInfo();
        }

        public Controls.Diagram Viewer { get; private set; }

        public override Model Model
        {
            get { return Viewer != null ? Viewer.Model : null; }
        }

        public View View
        {
            get { return Viewer != null ? Viewer.View : null; }
        }

        public UpdateInfo UpdateInfo { get; private set; }

        private TextEditor m_textEditor;

        public TextEditor TextEditor
        {
            get { return m_textEditor; }
            set { m_textEditor = value; }
        }

        /// <summary>Last mouse position in model coordinates.</summary>
        public PointF MouseLocation { get; set; }

        /// <summary>Port the head of the connector being drawn snaps to.</summary>
        public ConnectionPoint PortHeadConnection { get; set; }

        /// <summary>Port the tail of the connector being drawn snaps to.</summary>
        public ConnectionPoint PortTailConnection { get; set; }

        public Tool ActiveTool
        {
            get { return m_ActiveTool; }
            set
            {
                if (m_ActiveTool == value)
                {
                    return;
                }
                if (m_ActiveTool != null)
                {
                    m_ActiveTool.DeactivateTool();
                }
                m_ActiveTool = value;
                if (m_ActiveTool != null)
                {
                    m_ActiveTool.ActivateTool();
                }
            }
        }

        /// <summary>The tool input goes to when no other is active.</summary>
        public Tool DefaultTool
        {
            get { return GetTool(ToolNames.SelectTool); }
        }

        /// <summary>Attaches the controller to its diagram control and registers the tools.</summary>
        public virtual void Initialize(Controls.Diagram viewer)
        {
            Viewer = viewer;
            if (viewer.View != null)
            {
                viewer.View.SelectionList = SelectionList;
            }
            if (TextEditor == null)
            {
                TextEditor = new TextEditor(this);
            }
            RegisterStandardTools();
            ActiveTool = DefaultTool;
            viewer.Model.EventSink.NodeCollectionChanged += Document_NodeCollectionChanged;
            HookDocumentEvents(viewer.Model);
        }

        public void RegisterTool(Tool tool)
        {
            m_Tools[tool.Name] = tool;
        }

        public Tool GetTool(string toolName)
        {
            Tool tool;
            return toolName != null && m_Tools.TryGetValue(toolName, out tool) ? tool : null;
        }

        public bool ActivateTool(string toolName)
        {
            Tool tool = GetTool(toolName);
            if (tool == null)
            {
                return false;
            }
            ActiveTool = tool;
            return true;
        }

        protected virtual void RegisterStandardTools()
        {
            RegisterTool(CreateSelectTool(this));
            RegisterTool(CreateLineTool(this));
            RegisterTool(CreateEllipseTool(this));
            RegisterTool(CreateRectangleTool(this));
            RegisterTool(CreateTextTool(this));
        }

        public virtual SelectTool CreateSelectTool(DiagramController controller)
        {
            return new SelectTool(controller);
        }

        public virtual LineTool CreateLineTool(DiagramController controller)
        {
            return new LineTool(controller, ToolNames.LineTool);
        }

        public virtual EllipseTool CreateEllipseTool(DiagramController controller)
        {
            return new EllipseTool(controller, ToolNames.EllipseTool);
        }

        public virtual RectangleToolBase CreateRectangleTool(DiagramController controller)
        {
            return new RectangleToolBase(controller, ToolNames.RectangleTool);
        }

        public virtual TextTool CreateTextTool(DiagramController controller)
        {
            return new TextTool(controller, ToolNames.TextTool);
        }

        public virtual ResizeTool CreateResizeTool(DiagramController controller, Node nodeResizing, BoxPosition handleHit, Tool toolPrevious)
        {
            return new ResizeTool(controller, nodeResizing, handleHit, toolPrevious);
        }

        public virtual HandleMoveTool CreateHandleMoveTool(DiagramController controller, Tool toolPrevious, PathNode nodeHandleOwner, IHandle handleMoving)
        {
            return new HandleMoveTool(controller, toolPrevious, nodeHandleOwner, handleMoving);
        }

        public virtual MoveTool CreateMoveTool(DiagramController controller, Tool toolPrevious, Node nodeAdded)
        {
            return new MoveTool(controller, toolPrevious, nodeAdded);
        }

        public virtual LineSegmentTool CreateLineSegmentTool(DiagramController controller, Tool toolPreceding, PathNode nodePath)
        {
            return new LineSegmentTool(controller, toolPreceding, nodePath);
        }

        protected virtual PseudoGroup CreateGroupForSelectionList()
        {
            return new PseudoGroup(SelectionList);
        }

        /// <summary>Drops removed nodes from the selection.</summary>
        protected virtual void Document_NodeCollectionChanged(CollectionExEventArgs evtArgs)
        {
            if (evtArgs.ChangeType == CollectionExChangeType.Remove || evtArgs.ChangeType == CollectionExChangeType.Clear)
            {
                foreach (object element in evtArgs.Elements)
                {
                    Node node = element as Node;
                    if (node != null && SelectionList.Contains(node))
                    {
                        SelectionList.Remove(node);
                    }
                }
            }
        }

        protected virtual RectangleF GetSelectedNodesBoundingRect(ICollection nodes)
        {
            RectangleF bounds = RectangleF.Empty;
            foreach (Node node in nodes)
            {
                bounds = bounds.IsEmpty ? node.BoundingRectangle : RectangleF.Union(bounds, node.BoundingRectangle);
            }
            return bounds;
        }

        public Point ConvertToModelCoordinates(Point ptClient)
        {
            return Point.Round(View.ToModel(ptClient));
        }

        public RectangleF ConvertToModelCoordinates(System.Drawing.Rectangle rectClient)
        {
            PointF a = View.ToModel(rectClient.Location);
            PointF b = View.ToModel(new Point(rectClient.Right, rectClient.Bottom));
            return RectangleF.FromLTRB(a.X, a.Y, b.X, b.Y);
        }

        public Point ConvertFromModelToClientCoordinates(PointF ptModel)
        {
            return View.ToClient(ptModel);
        }

        public System.Drawing.Rectangle ConvertFromModelToClientCoordinates(RectangleF rectModel)
        {
            Point a = View.ToClient(rectModel.Location);
            Point b = View.ToClient(new PointF(rectModel.Right, rectModel.Bottom));
            return System.Drawing.Rectangle.FromLTRB(a.X, a.Y, b.X, b.Y);
        }

        /// <summary>The model's top-level nodes under a model point, topmost first.</summary>
        public NodeCollection GetNodesAtPoint(PointF ptModel)
        {
            NodeCollection hits = new NodeCollection();
            if (Model != null)
            {
                for (int i = Model.Children.Count - 1; i >= 0; i--)
                {
                    Node node = Model.Children[i];
                    if (node.Visible && node.BoundingRectangle.Contains(ptModel))
                    {
                        hits.Add(node);
                    }
                }
            }
            return hits;
        }

        public virtual void OnMouseDown(MouseEventArgs evtArgs)
        {
            MouseLocation = ConvertToModelCoordinates(evtArgs.Location);
            if (ActiveTool != null)
            {
                ActiveTool.StartPoint = ActiveTool.CurrentPoint = evtArgs.Location;
            }
            Route(ActiveTool != null ? ActiveTool.ProcessMouseDown(evtArgs) : null);
        }

        public virtual void OnMouseMove(MouseEventArgs evtArgs)
        {
            MouseLocation = ConvertToModelCoordinates(evtArgs.Location);
            if (ActiveTool != null)
            {
                ActiveTool.CurrentPoint = evtArgs.Location;
            }
            Route(ActiveTool != null ? ActiveTool.ProcessMouseMove(evtArgs) : null);
        }

        public virtual void OnMouseUp(MouseEventArgs evtArgs)
        {
            MouseLocation = ConvertToModelCoordinates(evtArgs.Location);
            if (ActiveTool != null)
            {
                ActiveTool.CurrentPoint = evtArgs.Location;
            }
            Route(ActiveTool != null ? ActiveTool.ProcessMouseUp(evtArgs) : null);
        }

        public virtual void OnKeyDown(KeyEventArgs evtArgs)
        {
            Route(ActiveTool != null ? ActiveTool.ProcessKeyDown(evtArgs) : null);
        }

        public virtual void OnKeyUp(KeyEventArgs evtArgs)
        {
            Route(ActiveTool != null ? ActiveTool.ProcessKeyUp(evtArgs) : null);
        }

        private void Route(Tool next)
        {
            if (next != null)
            {
                ActiveTool = next;
            }
        }
    }

    /// <summary>Names of the standard tools.</summary>
    public static class ToolNames
    {
        public const string SelectTool = "SelectTool";
        public const string LineTool = "LineTool";
        public const string EllipseTool = "EllipseTool";
        public const string RectangleTool = "RectangleTool";
        public const string TextTool = "TextTool";
        public const string MoveTool = "MoveTool";
        public const string ResizeTool = "ResizeTool";
        public const string HandleMoveTool = "HandleMoveTool";
        public const string LineSegmentTool = "LineSegmentTool";
        public const string OrthogonalConnectorTool = "OrthogonalConnectorTool";
    }

    /// <summary>Base of the tools: each input call returns the tool that handles the next input.</summary>
    public partial class Tool
    {
        public Tool(DiagramController controller, string toolName)
        {
            Controller = controller;
            Name = toolName;
            ActionCursor = Cursors.Default;
        }

        public DiagramController Controller { get; private set; }

        public string Name { get; protected set; }

        /// <summary>True between the press that starts an action and the release that ends it.</summary>
        public bool InAction { get; set; }

        public Cursor ActionCursor { get; set; }

        public virtual void ActivateTool()
        {
        }

        public virtual void DeactivateTool()
        {
            InAction = false;
        }

        public virtual Tool Abort()
        {
            InAction = false;
            return Controller.DefaultTool;
        }

        public virtual Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            return this;
        }

        public virtual Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            return this;
        }

        public virtual Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            return this;
        }

        public virtual Tool ProcessKeyDown(KeyEventArgs evtArgs)
        {
            return this;
        }

        public virtual Tool ProcessKeyUp(KeyEventArgs evtArgs)
        {
            return this;
        }

        public virtual Tool ProcessDragEnter(DragEventArgs evtArgs)
        {
            return this;
        }

        public virtual Tool ProcessDragDrop(DragEventArgs evtArgs)
        {
            return this;
        }

        public virtual Tool ProcessDragLeave(EventArgs evtArgs)
        {
            return this;
        }

        public virtual void Draw(Graphics gfx)
        {
        }

        protected virtual void UpdateCursor(bool bCanDo)
        {
            if (Controller.Viewer != null)
            {
                Controller.Viewer.Cursor = bCanDo ? ActionCursor : Cursors.No;
            }
        }

        protected PointF GetLocalPoint(Point ptClient)
        {
            return Controller.ConvertToModelCoordinates(ptClient);
        }
    }

    public enum SelectMode
    {
        Contained,
        Intersecting,
    }

    /// <summary>Selects nodes; a press on a selected node starts a move.</summary>
    public partial class SelectTool : Tool
    {
        private PointF m_ptStart;

        public SelectTool(DiagramController controller)
            : this(controller, SelectMode.Contained)
        {
        }

        public SelectTool(DiagramController controller, SelectMode selectMode)
            : base(controller, ToolNames.SelectTool)
        {
            SelectMode = selectMode;
        }

        public SelectMode SelectMode { get; set; }

        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            m_ptStart = GetLocalPoint(evtArgs.Location);
            if (CanActivateEndPointMoveTools(m_ptStart))
            {
                Tool handleTool = PerformHandleMove(evtArgs);
                if (handleTool != null)
                {
                    return handleTool;
                }
            }
            NodeCollection hits = Controller.GetNodesAtPoint(m_ptStart);
            if (hits.Count > 0)
            {
                if (!Controller.SelectionList.Contains(hits.First))
                {
                    Controller.SelectionList.Clear();
                    Controller.SelectionList.Add(hits.First);
                }
                return PerformMove(evtArgs);
            }
            Controller.SelectionList.Clear();
            InAction = true;
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (InAction)
            {
                PointF end = GetLocalPoint(evtArgs.Location);
                UpdateSelection(RectangleF.FromLTRB(Math.Min(m_ptStart.X, end.X), Math.Min(m_ptStart.Y, end.Y),
                                                    Math.Max(m_ptStart.X, end.X), Math.Max(m_ptStart.Y, end.Y)));
                InAction = false;
            }
            return this;
        }

        /// <summary>Whether the press is on a selected connector's end (which then moves).</summary>
        protected virtual bool CanActivateEndPointMoveTools(PointF ptCurrent)
        {
            // This stub always answers false, and PerformHandleMove below gives null, so a press
            // here never starts a HandleMoveTool. A press on a node falls through to the move
            // path, and a press elsewhere starts a rubber band. Syncfusion's SelectTool starts
            // dragging the end of a selected connector when it is pressed.
            return false;
        }

        protected virtual Tool PerformHandleMove(MouseEventArgs evtArgs)
        {
            return null;
        }

        protected virtual Tool PerformMove(MouseEventArgs evtArgs)
        {
            return Controller.CreateMoveTool(Controller, this, null).ProcessMouseDown(evtArgs);
        }

        protected virtual Tool PerformDrag(DragEventArgs evtArgs)
        {
            return Controller.CreateMoveTool(Controller, this, null);
        }

        public override Tool ProcessDragEnter(DragEventArgs evtArgs)
        {
            return PerformDrag(evtArgs);
        }

        /// <summary>Selects the nodes inside the rubber band.</summary>
        protected virtual void UpdateSelection(RectangleF rectSelection)
        {
            // Only nodes lying wholly inside the band are added, whatever SelectMode holds, and
            // nodes already selected are not cleared first. In Syncfusion, Intersecting mode also
            // selects nodes the band only crosses.
            if (Controller.Model == null || rectSelection.IsEmpty)
            {
                return;
            }
            foreach (Node node in Controller.Model.Children)
            {
                if (rectSelection.Contains(node.BoundingRectangle))
                {
                    Controller.SelectionList.Add(node);
                }
            }
        }
    }

    /// <summary>Moves the selected nodes with the mouse; connector ends follow their ports.</summary>
    public partial class MoveTool : Tool
    {
        private readonly Tool m_ToolPrevious;

        public MoveTool(DiagramController controller, Tool toolPrevious, Node nodeMoved)
            : base(controller, ToolNames.MoveTool)
        {
            m_ToolPrevious = toolPrevious;
            NodesToMove = new NodeCollection();
            if (nodeMoved != null)
            {
                NodesToMove.Add(nodeMoved);
            }
            else
            {
                NodesToMove.AddRange(controller.SelectionList);
            }
            ActionCursor = Cursors.SizeAll;
        }

        public NodeCollection NodesToMove { get; protected set; }

        /// <summary>Model point of the previous mouse position.</summary>
        protected PointF PtPrevious { get; set; }

        protected SizeF Offset { get; set; }

        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            PtPrevious = GetLocalPoint(evtArgs.Location);
            Offset = SizeF.Empty;
            InAction = CanMove();
            return this;
        }

        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            if (InAction)
            {
                PointF pt = GetLocalPoint(evtArgs.Location);
                Offset = new SizeF(pt.X - PtPrevious.X, pt.Y - PtPrevious.Y);
                UpdateCursor(true);
            }
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (InAction)
            {
                MoveNodes();
                InAction = false;
            }
            return m_ToolPrevious ?? Controller.DefaultTool;
        }

        public override Tool Abort()
        {
            InAction = false;
            return m_ToolPrevious ?? Controller.DefaultTool;
        }

        protected virtual bool CanMove()
        {
            return NodesToMove.Count > 0;
        }

        /// <summary>Moves each node by the offset; ends attached to its ports move with it.</summary>
        protected virtual void MoveNodes()
        {
            foreach (Node node in NodesToMove)
            {
                PointF pin = node.PinPoint;
                node.PinPoint = new PointF(pin.X + Offset.Width, pin.Y + Offset.Height);
                foreach (ConnectionPoint port in node.Ports)
                {
                    foreach (EndPoint end in port.Connections)
                    {
                        end.Position = port.GetPosition();
                    }
                }
            }
        }

        protected virtual void CheckConnectionPossibility()
        {
        }

        protected virtual void DrawFrameAroundPort(Graphics gfx, ConnectionPoint port)
        {
            PointF p = port.GetPosition();
            gfx.DrawRectangle(Pens.Red, p.X - 4, p.Y - 4, 8, 8);
        }

        protected virtual void Connect()
        {
        }

        protected virtual void Disconnect()
        {
        }

        protected virtual void HighlightPorts(Graphics gfx)
        {
        }

        protected virtual void UpdateWorkRect()
        {
        }

        protected virtual void UpdateSelection(bool bOverway)
        {
        }

        protected virtual void GroupNodeCollection(NodeCollection nodes)
        {
        }

        protected virtual bool CheckBoundaryConstraints(Node node, Matrix mtxParentTransformations)
        {
            Model model = Controller.Model;
            return model == null || !model.BoundaryConstraintsEnabled || model.CheckBoundaryConstrains(node);
        }

        protected virtual void CloneMoveNodes(NodeCollection nodesMoving)
        {
        }

        protected virtual void TryEnhanceRendering()
        {
        }

        /// <summary>The outline drawn in place of a node while it is being moved.</summary>
        protected virtual Node CreateRenderNode(Node nodeOrg)
        {
            return (Node)nodeOrg.Clone();
        }

        protected virtual void AlterStyle(Node node)
        {
        }

        protected virtual void UpdatePortRefreshRect()
        {
        }

        public override void Draw(Graphics gfx)
        {
            foreach (Node node in NodesToMove)
            {
                RectangleF r = node.BoundingRectangle;
                r.Offset(Offset.Width, Offset.Height);
                gfx.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
            }
        }
    }

    /// <summary>Drags one handle (a connector end) of a path node.</summary>
    public partial class HandleMoveTool : Tool
    {
        private readonly Tool m_ToolPrevious;

        public HandleMoveTool(DiagramController controller, Tool toolPrevious, PathNode nodeHandleOwner, IHandle handleMoving)
            : base(controller, ToolNames.HandleMoveTool)
        {
            m_ToolPrevious = toolPrevious;
            NodeHandleOwner = nodeHandleOwner;
            HandleMoving = handleMoving;
        }

        public PathNode NodeHandleOwner { get; private set; }

        public IHandle HandleMoving { get; private set; }

        /// <summary>
        /// Here the handle is never moved. No press or move is handled, and the release only hands
        /// control back to the previous tool, or to the default select tool. Syncfusion's
        /// HandleMoveTool drags the handle to the mouse.
        /// </summary>
        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            InAction = false;
            return m_ToolPrevious ?? Controller.DefaultTool;
        }

        public override Tool Abort()
        {
            InAction = false;
            return m_ToolPrevious ?? Controller.DefaultTool;
        }

        protected virtual bool CanMoveHandle()
        {
            return NodeHandleOwner != null;
        }

        protected virtual void CheckConnectionPossibility()
        {
        }

        protected virtual void DrawFrameAroundPort(Graphics gfx, ConnectionPoint port)
        {
            PointF p = port.GetPosition();
            gfx.DrawRectangle(Pens.Red, p.X - 4, p.Y - 4, 8, 8);
        }

        protected virtual void SnapToPort(ref PointF ptSnapping)
        {
        }

        protected virtual void UpdatePortRefreshRect()
        {
        }
    }

    /// <summary>Resizes one node by a handle of its box.</summary>
    public partial class ResizeTool : Tool
    {
        private readonly Tool m_ToolPrevious;

        public ResizeTool(DiagramController controller, Node nodeResizing, BoxPosition handleHit, Tool toolPrevious)
            : base(controller, ToolNames.ResizeTool)
        {
            NodeResizing = nodeResizing;
            HandleHit = handleHit;
            m_ToolPrevious = toolPrevious;
        }

        public Node NodeResizing { get; private set; }

        public BoxPosition HandleHit { get; private set; }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (InAction && CanResize())
            {
                PointF pt = GetLocalPoint(evtArgs.Location);
                RectangleF r = NodeResizing.BoundingRectangle;
                // HandleHit is ignored. The size is always taken from the node's top-left corner
                // to the release point, kept at least 1 on each axis. For example, a node at
                // (10,10) released at (5,40) becomes 1 wide and 30 high. Syncfusion's ResizeTool
                // resizes from whichever handle was grabbed.
                NodeResizing.Size = new SizeF(Math.Max(1f, pt.X - r.Left), Math.Max(1f, pt.Y - r.Top));
            }
            InAction = false;
            return m_ToolPrevious ?? Controller.DefaultTool;
        }

        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            InAction = true;
            return this;
        }

        public override Tool Abort()
        {
            InAction = false;
            return m_ToolPrevious ?? Controller.DefaultTool;
        }

        private Node m_RenderHelper;

        /// <summary>The outline drawn in place of the node while it is being resized.</summary>
        protected virtual Node RenderHelper
        {
            get
            {
                if (m_RenderHelper == null && NodeResizing != null)
                {
                    m_RenderHelper = (Node)NodeResizing.Clone();
                }
                return m_RenderHelper;
            }
        }

        protected virtual bool GetNodeAspectRatio(Node node)
        {
            return false;
        }

        protected virtual bool CanResize()
        {
            return NodeResizing != null;
        }

        protected virtual void UpdateHelperNode()
        {
        }
    }

    /// <summary>Drags one segment of a path node.</summary>
    public partial class LineSegmentTool : Tool
    {
        private readonly Tool m_ToolPreceding;

        public LineSegmentTool(DiagramController controller, Tool toolPreceding, PathNode nodePath)
            : base(controller, ToolNames.LineSegmentTool)
        {
            m_ToolPreceding = toolPreceding;
            NodePath = nodePath;
        }

        public PathNode NodePath { get; private set; }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            // The segment is never moved. The release only ends the action and returns the
            // preceding tool, or the default tool. Syncfusion's LineSegmentTool drags the segment
            // with the mouse.
            InAction = false;
            return m_ToolPreceding ?? Controller.DefaultTool;
        }

        public virtual bool CanMove(ref PathNode renderHelper)
        {
            return NodePath != null;
        }
    }

    /// <summary>Base of the tools that create a node by dragging a rectangle.</summary>
    public partial class RectangleToolBase : Tool
    {
        private PointF m_ptStart;

        public RectangleToolBase(DiagramController controller, string toolName)
            : base(controller, toolName)
        {
            ActionCursor = Cursors.Cross;
        }

        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            m_ptStart = GetLocalPoint(evtArgs.Location);
            InAction = true;
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (InAction)
            {
                PointF end = GetLocalPoint(evtArgs.Location);
                RectangleF rect = RectangleF.FromLTRB(Math.Min(m_ptStart.X, end.X), Math.Min(m_ptStart.Y, end.Y),
                                                      Math.Max(m_ptStart.X, end.X), Math.Max(m_ptStart.Y, end.Y));
                Node node = CreateNode(rect);
                if (node != null && Controller.Model != null)
                {
                    Controller.Model.AppendChild(node);
                }
                InAction = false;
            }
            return Controller.DefaultTool;
        }

        protected virtual Node CreateNode(RectangleF rectBounding)
        {
            Node node = new Node();
            node.PinPoint = rectBounding.Location;
            node.Size = rectBounding.Size;
            return node;
        }
    }

    public partial class EllipseTool : RectangleToolBase
    {
        public EllipseTool(DiagramController controller, string toolName)
            : base(controller, toolName)
        {
        }
    }

    public partial class TextTool : RectangleToolBase
    {
        public TextTool(DiagramController controller, string toolName)
            : base(controller, toolName)
        {
        }

        protected override Node CreateNode(RectangleF rectBounding)
        {
            TextNode node = new TextNode(string.Empty);
            node.PinPoint = rectBounding.Location;
            node.Size = rectBounding.Size;
            return node;
        }
    }

    /// <summary>Draws a line between two points; ends over ports attach to them.</summary>
    public partial class LineTool : Tool
    {
        private PointF m_ptStart;

        public LineTool(DiagramController controller, string toolName)
            : base(controller, toolName)
        {
            ActionCursor = Cursors.Cross;
        }

        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            m_ptStart = GetLocalPoint(evtArgs.Location);
            Controller.PortTailConnection = CheckConnectionPossibility(m_ptStart);
            InAction = true;
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (InAction)
            {
                PointF end = GetLocalPoint(evtArgs.Location);
                Controller.PortHeadConnection = CheckConnectionPossibility(end);
                Node node = CreateNode(m_ptStart, end);
                if (node != null && Controller.Model != null)
                {
                    Controller.Model.AppendChild(node);
                    ConnectorBase connector = node as ConnectorBase;
                    if (connector != null)
                    {
                        connector.TailEndPoint.Connect(Controller.PortTailConnection);
                        connector.HeadEndPoint.Connect(Controller.PortHeadConnection);
                    }
                }
                InAction = false;
            }
            return Controller.DefaultTool;
        }

        protected virtual Node CreateNode(PointF ptStart, PointF ptEnd)
        {
            return new Line(ptStart, ptEnd);
        }

        /// <summary>The visible port of a model node within snapping distance of the point, or null.</summary>
        protected virtual ConnectionPoint CheckConnectionPossibility(PointF ptTest)
        {
            return PortFinder.Find(Controller.Model, ptTest);
        }
    }

    /// <summary>Draws an orthogonal connector between two ports.</summary>
    public partial class OrthogonalConnectorTool : Tool
    {
        private PointF m_ptStart;

        public OrthogonalConnectorTool(DiagramController controller)
            : base(controller, ToolNames.OrthogonalConnectorTool)
        {
            ActionCursor = Cursors.Cross;
        }

        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            m_ptStart = GetLocalPoint(evtArgs.Location);
            Controller.PortTailConnection = PortFinder.Find(Controller.Model, m_ptStart);
            InAction = true;
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (InAction)
            {
                PointF end = GetLocalPoint(evtArgs.Location);
                Controller.PortHeadConnection = CheckConnectionPossibility();
                CompleteAction(m_ptStart, end);
                InAction = false;
            }
            return Controller.DefaultTool;
        }

        protected virtual ConnectionPoint CheckConnectionPossibility()
        {
            return PortFinder.Find(Controller.Model, Controller.MouseLocation);
        }

        protected virtual void DrawFrameAroundPort(Graphics gfx, ConnectionPoint port)
        {
            PointF p = port.GetPosition();
            gfx.DrawRectangle(Pens.Red, p.X - 4, p.Y - 4, 8, 8);
        }

        protected virtual Node CreateNode(PointF ptStart, PointF ptEnd)
        {
            return new OrthogonalConnector(ptStart, ptEnd);
        }

        /// <summary>Adds the connector and attaches its ends to the ports found at both points.</summary>
        protected virtual void CompleteAction(PointF ptStart, PointF ptEnd)
        {
            ConnectorBase connector = CreateNode(ptStart, ptEnd) as ConnectorBase;
            if (connector == null || Controller.Model == null)
            {
                return;
            }
            Controller.Model.AppendChild(connector);
            connector.TailEndPoint.Connect(Controller.PortTailConnection);
            connector.HeadEndPoint.Connect(Controller.PortHeadConnection);
        }
    }

    internal static class PortFinder
    {
        public const float SnapDistance = 6f;

        public static ConnectionPoint Find(Model model, PointF pt)
        {
            if (model == null)
            {
                return null;
            }
            foreach (Node node in model.Children)
            {
                foreach (ConnectionPoint port in node.Ports)
                {
                    PointF p = port.GetPosition();
                    if (port.Visible && Math.Abs(p.X - pt.X) <= SnapDistance && Math.Abs(p.Y - pt.Y) <= SnapDistance)
                    {
                        return port;
                    }
                }
            }
            return null;
        }
    }
}
