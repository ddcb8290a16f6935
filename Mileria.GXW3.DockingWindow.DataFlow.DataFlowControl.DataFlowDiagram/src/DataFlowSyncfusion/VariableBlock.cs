/*
 * Shows one variable as a composite Syncfusion diagram group: a main shape (a plain Rectangle or a
 * DataFlowRoundRect) carrying name, comment and position labels, stacked extension blocks,
 * optional expand/collapse status buttons and an optional monitor-value strip underneath.
 * CreateRootVariableBlock builds the first block and its direct neighbours. After that, clicks,
 * keys or ExpandCollapseSrcDstBlock expand a side: the first time, this builds child
 * VariableBlocks one column to the left (sources) or right (destinations), joined by connectors
 * between lazily created ports; later it only shows or hides them recursively through Helper.
 * Every child gets the parent's notify interface, diagram accessor and display settings, so
 * display options and the NodeMax limit apply across the whole tree. UpdateBlockView recomputes
 * the vertical layout and SetVariableSize resizes the main shape while keeping its top-left corner
 * fixed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Rectangle = Syncfusion.Windows.Forms.Diagram.Rectangle;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// Variable block.
    /// </summary>
    class VariableBlock : Group, ILayoutableNode, ISelectableNode, IToolTipBlock, IVisibleNodesChangeReceiveNode, IDataFlowMonitorData, IPrintNotify
    {
        #region Members

        /// <summary>Variable display rectangle.</summary>
        private FilledPath m_variableRect;

        /// <summary>Variable name label.</summary>
        private DataFlowLabel m_varName;

        /// <summary>Comment label.</summary>
        private DataFlowLabel m_comment;

        /// <summary>Coordinate information label.</summary>
        private DataFlowLabel m_posInfo;

        /// <summary>Extension block list.</summary>
        private List<ExtensionBlock> m_extensionBlocks;

        /// <summary>Display setting.</summary>
        private DataFlowDispProperty m_dispProperty;

        /// <summary>Block state.</summary>
        private SelectState m_selectState;

        /// <summary>Source side status button.</summary>
        private StatusBitmapNode m_srcStatusNode;

        /// <summary>Destination side status button.</summary>
        private StatusBitmapNode m_dstStatusNode;

        /// <summary>Input connection point.</summary>
        private ConnectionPoint m_srcConnectionPoint;

        /// <summary>Output connection point.</summary>
        private ConnectionPoint m_dstConnectionPoint;

        /// <summary>Block data.</summary>
        private IDataFlowData m_dataFlowData;

        /// <summary>Communication interface for common processing.</summary>
        private IDataFlowNotify m_dataFlowNotify;

        /// <summary>Interface for accessing diagram diagram.</summary>
        private IDiagramAccessor m_diagramAccessor;

        /// <summary>Iindicates the monitor value of block display area.</summary>
        private TextBlock m_monitorArea;

        /// <summary>
        /// Variable block data.
        /// </summary>
        public IDataFlowData DataFlowData
        {
            get {
                return m_dataFlowData;
            }
        }

        /// <summary>
        /// Block size.
        /// </summary>
        public RectangleF VariableBound
        {
            get
            {
                // The main shape's bounds are used as offsets inside the group and added to the
                // group's location; e.g. group at (100,50) and shape at (0,12) give a bound
                // starting at (100,62) with the shape's own size.
                var point = this.BoundingRectangle.Location;
                var size = m_variableRect.BoundingRectangle.Size;
                point.X += m_variableRect.BoundingRectangle.Left;
                point.Y += m_variableRect.BoundingRectangle.Top;
                return new RectangleF(point, size);
            }
        }

        /// <summary>
        /// Block size.
        /// (includes the monitor value of block display area.)
        /// </summary>
        public RectangleF VariableBoundWithMonitorArea
        {
            get
            {
                var point = this.BoundingRectangle.Location;
                var size = m_variableRect.BoundingRectangle.Size;
                point.X += m_variableRect.BoundingRectangle.Left;
                point.Y += m_variableRect.BoundingRectangle.Top;
                if (this.VisibleMonitorArea)
                {
                    // The height grows by the shape's border width plus the strip height, so the
                    // rectangle also covers the monitor strip below the shape; e.g. 40 + 1 + 16 =
                    // 57. A hidden or missing strip adds nothing.
                    size.Height += m_variableRect.LineStyle.LineWidth + m_monitorArea.BoundingRectangle.Height;
                }
                return new RectangleF(point, size);
            }
        }

        /// <summary>
        /// Input side state of the node.
        /// </summary>
        public NodeStatus SrcNodeStatus
        {
            get
            {
                // The button field stays null when the constructor made no button for this side,
                // so callers see None rather than a null reference.
                if (m_srcStatusNode == null)
                {
                    return NodeStatus.None;
                }
                return m_srcStatusNode.Status;
            }
        }

        /// <summary>
        /// Output side state of the node.
        /// </summary>
        public NodeStatus DstNodeStatus
        {
            get
            {
                if (m_dstStatusNode == null)
                {
                    return NodeStatus.None;
                }
                return m_dstStatusNode.Status;
            }
        }

        /// <summary>
        /// Whether created in the source block.
        /// </summary>
        public bool IsCreatedSrcChild
        {
            get
            {
                // All three conditions are needed: the port exists, an edge already enters the
                // block, and the data lists sources. Reading the field instead of
                // SrcConnectionPoint keeps this check from creating the port. Expanding uses the
                // result to choose between building children and re-showing existing ones.
                if (m_srcConnectionPoint != null &&
                    0 < EdgesEntering.Count &&
                    m_dataFlowData.SrcDatas.Any())
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Whether created in the dest block.
        /// </summary>
        public bool IsCreatedDstChild
        {
            get
            {
                // Mirror of IsCreatedSrcChild for the output side: the port field, leaving edges
                // and DstDatas must all be present.
                if (m_dstConnectionPoint != null &&
                    0 < EdgesLeaving.Count &&
                    m_dataFlowData.DstDatas.Any())
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Input connection point.
        /// </summary>
        public ConnectionPoint SrcConnectionPoint
        {
            get
            {
                if (m_srcConnectionPoint == null)
                {
                    // The port is built on first access and added to Ports once, so every
                    // connector into this block shares it. It is invisible and sits at the shape's
                    // left edge, ConnectionPointOffsetY below its top.
                    m_srcConnectionPoint = new ConnectionPoint();
                    m_srcConnectionPoint.Visible = false;
                    m_srcConnectionPoint.Position = Position.TopLeft;
                    m_srcConnectionPoint.OffsetX = m_variableRect.BoundingRectangle.Left;
                    m_srcConnectionPoint.OffsetY = m_variableRect.BoundingRectangle.Top + BlockConstants.ConnectionPointOffsetY;
                    Ports.Add(m_srcConnectionPoint);
                }
                return m_srcConnectionPoint;
            }
        }

        /// <summary>
        /// Output connection point.
        /// </summary>
        public ConnectionPoint DstConnectionPoint
        {
            get
            {
                if (m_dstConnectionPoint == null)
                {
                    // The output port is placed at the shape's right edge, at the same height as
                    // the input port, so connectors run horizontally between columns.
                    m_dstConnectionPoint = new ConnectionPoint();
                    m_dstConnectionPoint.Visible = false;
                    m_dstConnectionPoint.Position = Position.TopLeft;
                    m_dstConnectionPoint.OffsetX = m_variableRect.BoundingRectangle.Right;
                    m_dstConnectionPoint.OffsetY = m_variableRect.BoundingRectangle.Top + BlockConstants.ConnectionPointOffsetY;
                    Ports.Add(m_dstConnectionPoint);
                }
                return m_dstConnectionPoint;
            }
        }

        /// <summary>
        /// Visibility of button for open and close.
        /// </summary>
        public bool VisibleExpandCollapseButton
        {
            get
            {
                // The buttons count as shown if either one exists and is visible; a block without
                // buttons reports false.
                var srcVisible = (m_srcStatusNode != null) && (m_srcStatusNode.Visible);
                var dstVisible = (m_dstStatusNode != null) && (m_dstStatusNode.Visible);
                return srcVisible || dstVisible;
            }
            set
            {
                // The comparison uses the combined getter, so when exactly one button is visible,
                // setting true returns here and leaves the other button as it is.
                if (value == this.VisibleExpandCollapseButton)
                {
                    return;
                }
                // Missing buttons are skipped, so setting this on a block without buttons does
                // nothing.
                if (m_srcStatusNode != null)
                {
                    m_srcStatusNode.Visible = value;
                }
                if (m_dstStatusNode != null)
                {
                    m_dstStatusNode.Visible = value;
                }
            }
        }

        /// <summary>
        /// Display value of displaying area
        /// </summary>
        public bool VisibleMonitorArea
        {
            get
            {
                // False both when no monitor strip has been created and when it exists but is
                // hidden.
                return m_monitorArea != null && m_monitorArea.Visible;
            }

            set
            {
                // The setter only toggles an existing strip and never creates one; creation
                // happens through MonitorValue.
                if (m_monitorArea != null && value != m_monitorArea.Visible)
                {
                    m_monitorArea.Visible = value;
                }
            }
        }

        /// <summary>
        /// Start monitor.
        /// </summary>
        public void StartMonitor()
        {
        }

        /// <summary>
        /// Stop monitor.
        /// </summary>
        public void StopMonitor()
        {
            // The value is cleared before the strip is removed; with an empty value the setter
            // does not create a new strip, so the deletion that follows sticks.
            this.MonitorValue = string.Empty;
            DeleteMonitorArea();
        }

        /// <summary>
        /// Backing store for MonitorValue; an empty string means there is no value, and it is
        /// compared against string.Empty throughout.
        /// </summary>
        private string m_monitorVaule = string.Empty;

        /// <summary>
        /// Returns the display-side block.
        /// </summary>
        public Node Node
        {
            get { return this; }
        }

        #endregion

        #region Interface.ILayoutableNode

        /// <summary>
        /// Return block size.
        /// </summary>
        public RectangleF GetLayoutRectangle()
        {
            // Takes the location from VariableBound but the size from the main shape alone, so the
            // layout rectangle leaves out the monitor strip and the status buttons.
            var point = this.VariableBound.Location;
            var size = m_variableRect.Size;
            return new RectangleF(point, size);
        }

        /// <summary>
        /// The column index where the block exists.
        /// </summary>
        public int ColIndex
        {
            // CreateChildBlock sets this to one less than the parent for source children and one
            // more for destination children; the root keeps the default 0.
            get;
            set;
        }

        #endregion

        #region Interface.ISelectableNode

        /// <summary>
        /// State of color in block.
        /// </summary>
        public SelectState SelectState
        {
            get { return m_selectState; }
            set
            {
                // The view is restyled only on a real change, so setting the same state again does
                // no redraw work.
                if (value != m_selectState)
                {
                    m_selectState = value;
                    UpdateViewBySlectState(m_selectState);
                }
            }
        }

        /// <summary>
        /// Block selectable distinction.
        /// </summary>
        public bool IsSelectable
        {
            get { return true; }
        }

        /// <summary>
        /// Arrow block or not.
        /// </summary>
        public SourceDestination SourceDestination
        {
            get
            {
                // Maps the data's position to the role: Center is the root, Left a source, Right a
                // destination; any other position reports Unknown.
                switch (m_dataFlowData.NodePosition)
                {
                    case NodePosition.Center:
                        return SourceDestination.Root;
                    case NodePosition.Left:
                        return SourceDestination.Source;
                    case NodePosition.Right:
                        return SourceDestination.Destination;
                    default:
                        return SourceDestination.Unknown;
                }
            }
        }

        #endregion

        #region Interface.IMoveNode

        /// <summary>
        /// The column index where the block exists.
        /// </summary>
        public int ColNumber
        {
            get { return this.ColIndex; }
        }

        #endregion

        #region Interface.IActiveNodeSlider

        /// <summary>
        /// Get the other Node within the Node.
        /// </summary>
        /// <param name="currentNode">Current node.</param>
        /// <param name="direction">Direction.</param>
        /// <returns>Other Node.</returns>
        public Node GetInternalNode(Node currentNode, Direction direction)
        {
            // Moves the keyboard focus among the block's own parts. Left or Right from an
            // extension block goes back to the main shape; from any other node they return null,
            // so the caller can move focus out of the block.
            if (Direction.Left == direction || Direction.Right == direction)
            {
                if (!(currentNode is ExtensionBlock))
                {
                    return null;
                }
                return m_variableRect;
            }

            if (Direction.Up == direction)
            {
                // Up is only handled from an extension block; from the main shape it returns null.
                var ext = currentNode as ExtensionBlock;
                if (ext == null)   return null;

                var firstElement = m_extensionBlocks.FirstOrDefault();
                if (firstElement != null)
                {
                    // The first extension moves up to the main shape; any later one moves to its
                    // predecessor, e.g. with [A,B,C] and current C, IndexOf gives 2, minus 1 is 1,
                    // so B is returned.
                    if (firstElement.Equals(ext))
                    {
                        return m_variableRect;
                    }
                    else
                    {
                        int index = this.m_extensionBlocks.IndexOf(ext) - 1;
                        return this.m_extensionBlocks[index];
                    }
                }
            }
            else if (Direction.Down == direction)
            {
                // Down from the main shape gives the first extension, or null if there are none.
                // Only a DataFlowRoundRect matches here, so a plain Rectangle main shape falls
                // through to null.
                if (currentNode is DataFlowRoundRect)
                {
                    return this.m_extensionBlocks.FirstOrDefault();
                }
                else if (currentNode is ExtensionBlock)
                {
                    var ext = currentNode as ExtensionBlock;
                    var lastElement = m_extensionBlocks.LastOrDefault();
                    if (lastElement != null)
                    {
                        // The last extension returns null instead of wrapping around; otherwise
                        // the next entry is returned, e.g. from A in [A,B,C] index 0 + 1 selects
                        // B.
                        if (lastElement.Equals(ext))
                        {
                            return null;
                        }
                        else
                        {
                            int index = this.m_extensionBlocks.IndexOf(ext) + 1;
                            return this.m_extensionBlocks[index];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Get → Children of currently active Node
        /// </summary>
        /// <returns>Currently active Child under Node</returns>
        public Node GetActiveNode()
        {
            // The main shape is the default focus target whenever the block becomes active.
            return m_variableRect;
        }

        /// <summary>
        /// Get Node from Selected position
        /// </summary>
        /// <param name="selectPoint"></param>
        /// <returns></returns>
        public Node GetActiveNodeFromPosition(PointF selectPoint)
        {
            Node ret = null;
            NodeCollection nodes = new NodeCollection();

            // Collects the child nodes under the model point and uses the last hit as the one
            // clicked.
            GetChildrenAtPoint(nodes, selectPoint);
            if (nodes.IsEmpty)
            {
                return null;
            }

            ret = nodes.Last;
            // Status buttons and the monitor strip never become the active node themselves; hits
            // on them redirect to the main shape.
            if (ret is StatusBitmapNode || m_monitorArea == ret)
            {
                return GetActiveNode();
            }

            return ret;
        }

        /// <summary>
        /// Called when a key is pressed after the node is active.
        /// </summary>
        /// <param name="eventArgs">The event arguments.</param>
        public void OnActiveNodeKeyDown(KeyEventArgs eventArgs)
        {
            // Left and Right compare KeyCode, so they also match with modifier keys held, and they
            // act only when that side is Collapsed; Space and Return compare KeyData, so they
            // match only without modifiers.
            if (Keys.Left == eventArgs.KeyCode && NodeStatus.Collapsed == this.SrcNodeStatus)
            {
                if (this.CanExpandCollapse())
                {
                    this.ExpandCollapseSrcBlock();
                    eventArgs.Handled = true;
                }
                // The method returns even when expanding is not allowed, leaving Handled false so
                // the key can be processed elsewhere.
                return;
            }
            else if (Keys.Right == eventArgs.KeyCode && NodeStatus.Collapsed == this.DstNodeStatus)
            {
                if (this.CanExpandCollapse())
                {
                    this.ExpandCollapseDstBlock();
                    eventArgs.Handled = true;
                }
                return;
            }
            else if (Keys.Space == eventArgs.KeyData)
            {
                // Space toggles both sides through ExpandCollapseSrcDstBlock, which first expands
                // a single collapsed side if only one is collapsed.
                if (this.CanExpandCollapse())
                {
                    this.ExpandCollapseSrcDstBlock();
                    eventArgs.Handled = true;
                }
                return;
            }
            else if (Keys.Return == eventArgs.KeyData)
            {
                // Return is handed to the shared notify interface, and its result decides whether
                // the key counts as handled.
                eventArgs.Handled = this.m_dataFlowNotify.OnEnterKeyDown(this);
                return;
            }
        }

        /// <summary>
        /// Called when a mouse button is pressed.
        /// </summary>
        /// <param name="eventArgs">The event arguments.</param>
        /// <returns>Returns true if the event was handled and does not need further processing. False otherwise.</returns>
        public bool OnMouseClick(MouseEventArgs eventArgs)
        {
            // Right click does not do anything.
            if (MouseButtons.Left != eventArgs.Button)
            {
                return false;
            }

            // Coordinate conversion of mouse click position.
            if (Visible == false)
            {
                // A hidden block ignores clicks, so collapsed children cannot react to clicks at
                // their old position.
                return false;
            }

            Node activeNode = null;
            System.Drawing.PointF point = eventArgs.Location;
            // The event location is in control coordinates and is converted into diagram model
            // coordinates before the hit test, otherwise scrolling or zoom would pick the wrong
            // child.
            point = this.m_diagramAccessor.ConvertToModelCoordinates(point);

            // Get the node of the mouse click position.
            NodeCollection nodes = new NodeCollection();
            this.GetChildrenAtPoint(nodes, point);
            if (!nodes.IsEmpty)
            {
                activeNode = nodes.Last;
            }

            // Processing when the node is collapse / expand button
            if (activeNode == null || activeNode.Visible == false)
            {
                return false;
            }

            // Every click on a visible child is reported first, before the button check below, so
            // the notify side also sees clicks on labels and extensions.
            this.m_dataFlowNotify.OnMouseClick(activeNode);

            // Buttons only toggle when CanExpandCollapse is true; a Loop button or a read-only
            // diagram makes the click return false after the notification.
            if (this.CanExpandCollapse())
            {
                if (this.m_srcStatusNode == activeNode)
                {
                    this.ExpandCollapseSrcBlock();
                    return true;
                }

                if (this.m_dstStatusNode == activeNode)
                {
                    this.ExpandCollapseDstBlock();
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Interface.IToolTip

        /// <summary>
        /// Returns a rectangle for the select bounds when the node is active.
        /// </summary>
        public RectangleF GetSelectRectangle()
        {
            // Selection uses the bound that includes the monitor strip, so the highlight covers
            // the value shown under the block.
            return this.VariableBoundWithMonitorArea;
        }
        #endregion

        #region Interface.IToolTipBlock

        /// <summary>
        /// Returns the tooltip text.
        /// </summary>
        public string ToolTipText
        {
            get
            {
                // Lines are joined with "\n": the label, the comment only if it is non-empty, each
                // extension label in order, then the monitor value if there is one; e.g. label
                // "X", comment "c", no extensions and value "TRUE" give "X\nc\nTRUE".
                string tipText = m_dataFlowData.Label;
                if (m_dataFlowData.Comment != "")
                {
                    tipText += "\n" + m_dataFlowData.Comment;
                }
                foreach (var ext in m_dataFlowData.ExtensionDatas)
                {
                    tipText += "\n" + ext.Label;
                }

                if (string.Empty != this.MonitorValue)
                {
                    tipText += "\n" + this.MonitorValue;
                }
                return tipText;
            }
        }
        #endregion

        #region Interface.IPrintNotify

        /// <summary>
        /// Called before printing.
        /// </summary>
        public void OnPrinting()
        {
            // For printing, the block is drawn as unselected without changing m_selectState, so
            // OnPrinted can restore the stored state.
            if (DataFlowControl.DataFlowDiagram.DataFlowSyncfusion.SelectState.NotSelect != m_selectState)
            {
                UpdateViewBySlectState(DataFlowControl.DataFlowDiagram.DataFlowSyncfusion.SelectState.NotSelect);
            }
            if (m_dispProperty.ShowPosition)
            {
                // The position label is created here if the setting asks for it; it stays in place
                // after printing.
                CreatePosInfo();
            }
        }

        /// <summary>
        /// Called after printing.
        /// </summary>
        public void OnPrinted()
        {
            if (DataFlowControl.DataFlowDiagram.DataFlowSyncfusion.SelectState.NotSelect != m_selectState)
            {
                // Restores the selection styling only when the stored state is not NotSelect,
                // since in that case OnPrinting changed nothing.
                UpdateViewBySlectState(m_selectState);
            }
        }
        #endregion

        #region Interface.IVisibleNodesChangeReceiveNode

        /// <summary>
        /// Called when the visible node of this node or one of child nodes changes.
        /// </summary>
        /// <param name="ownVisible">Indicates the visibility of node.</param>
        public void OnVisibleNodesChanged(bool ownVisible)
        {
            // The position label is created lazily the first time the block becomes visible with
            // ShowPosition on. BeginUpdate/EndUpdate on the root group the change into one update.
            if (this.Visible && ownVisible   // It is visible.
                && m_dispProperty.ShowPosition  // The position is enabled.
                && m_posInfo == null)
            {
                this.Root.BeginUpdate();
                this.CreatePosInfo();
                this.Root.EndUpdate();
            }
        }
        #endregion

        #region Interface.IDataFlowMonitorData
        /// <summary>
        /// Variable data.
        /// </summary>
        public IDataFlowData Data
        {
            get { return this.m_dataFlowData; }
        }

        /// <summary>
        /// Monitor value.
        /// </summary>
        public string MonitorValue
        {
            get { return this.m_monitorVaule; }
            set
            {
                // Setting the same value again does nothing, so repeated monitor updates do not
                // restyle the strip.
                if (value == this.m_monitorVaule)
                {
                    return;
                }
                this.m_monitorVaule = value;
                // The first non-empty value creates the strip. CreateMonitorArea returns without
                // creating one when the main shape is a Rectangle, so those blocks keep the value
                // only in the field and the tooltip.
                if (value != string.Empty && this.m_monitorArea == null)
                {
                    this.CreateMonitorArea();
                }
                // Text and colours are written only while the strip is visible; a hidden strip
                // keeps its old text until a later change arrives while it is shown.
                if (this.m_monitorArea != null && this.m_monitorArea.Visible)
                {
                    this.m_monitorArea.Text = this.m_monitorVaule;
                    // Only the exact, case-sensitive strings "TRUE" and "FALSE" get their own
                    // colour pairs; any other value, e.g. "true" or a number, uses the default
                    // monitor colours.
                    if (this.m_monitorVaule.Equals("TRUE"))
                    {
                        this.m_monitorArea.TextColor = BlockConstants.MonitorTextColor_True;
                        this.m_monitorArea.FillStyle.Color = BlockConstants.MonitorRectFillColor_True;
                    }
                    else
                        if (this.m_monitorVaule.Equals("FALSE"))
                    {
                        this.m_monitorArea.TextColor = BlockConstants.MonitorTextColor_False;
                        this.m_monitorArea.FillStyle.Color = BlockConstants.MonitorRectFillColor_False;
                    }
                    else
                    {
                        this.m_monitorArea.TextColor = BlockConstants.MonitorTextColor;
                        this.m_monitorArea.FillStyle.Color = BlockConstants.MonitorRectFillColor;
                    }
                }
            }
        }

        /// <summary>
        /// Identifying whether the display area displayed
        /// </summary>
        public bool IsShowMonitorValue
        {
            // True as soon as the strip exists, even while VisibleMonitorArea is false.
            get { return this.m_monitorArea != null; }
        }
        #endregion

        #region Override

        /// <summary>
        /// Callback when double-clicked.
        /// </summary>
        protected override void OnMouseDoubleClick(EventArgs e)
        {
            base.OnMouseDoubleClick(e);

            // Double-clicks are acted on only when the block is visible and the accessor reports
            // node selection as enabled.
            if (!this.Visible || !this.m_diagramAccessor.IsNodeSelect)
            {
                return;
            }

            // Node selection at the time of double-click processing
            Node activeNode = null;
            // The event arguments are read as mouse arguments for their location, which is then
            // converted into model coordinates like in OnMouseClick.
            System.Drawing.PointF point = (e as MouseEventArgs).Location;
            point = this.m_diagramAccessor.ConvertToModelCoordinates(point);
            NodeCollection nodes = new NodeCollection();
            this.GetChildrenAtPoint(nodes, point);

            if (!nodes.IsEmpty)
            {
                activeNode = nodes.Last;
            }
            if (activeNode == null || activeNode.Visible == false)
            {
                return;
            }
            // Only the main shape or an extension block triggers the double-click notification;
            // hits on status buttons or the monitor strip are ignored.
            if (this.m_variableRect == activeNode 
                || this.m_extensionBlocks.Contains<Node>(activeNode))
            {
                this.m_dataFlowNotify.OnMouseDoubleClick(this);
            }
        }

        /// <summary>
        /// Callback when the mouse enter.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!this.Visible)
            {
                return;
            }
            // Hidden blocks report no hover, so collapsed children cannot raise enter or leave
            // notifications.
            this.m_dataFlowNotify.OnMouseEnter(this);
        }

        /// <summary>
        /// Callback when the mouse leave.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (!this.Visible)
            {
                return;
            }
            this.m_dataFlowNotify.OnMouseLeave(this);
        }

        /// <summary>
        /// Forced redraw processing.
        /// </summary>
        protected override void Render(Graphics gfx)
        {
            base.Render(gfx);
            // The extra lines are drawn only for the plain Rectangle node type; rounded shapes get
            // only the base rendering.
            if (NodeType.Rectangle == m_dataFlowData.NodeType)
            {
                using (var line = new Pen(m_variableRect.LineStyle.LineColor, m_variableRect.LineStyle.LineWidth))
                {
                    // Draw the vertical line on the left side of the block.
                    Point pointStart = new Point((int)(m_variableRect.BoundingRectangle.Left + BlockConstants.VariableLabelSpace),
                        (int)(m_variableRect.BoundingRectangle.Top));
                    // The line runs over the shape's full height, VariableLabelSpace to the right
                    // of its left edge; the coordinates are truncated to int for the Graphics
                    // call.
                    Point pointEnd = new Point(pointStart.X, (pointStart.Y + (int)m_variableRect.BoundingRectangle.Height));
                    gfx.DrawLine(line, pointStart, pointEnd);

                    // Draw the vertical line on the right side of the block.
                    pointStart.X += (int)(BlockConstants.VariableWidth - BlockConstants.VariableLabelSpace * 2);
                    // The right line is shifted by VariableWidth minus twice the inset, so it sits
                    // the same distance in from the right edge; e.g. width 120 and inset 10 put
                    // the lines at 10 and 110.
                    pointEnd.X += (int)(BlockConstants.VariableWidth - BlockConstants.VariableLabelSpace * 2);
                    gfx.DrawLine(line, pointStart, pointEnd);
                }
            }
        }
        #endregion

        #region Public method

        /// <summary>
        /// Return the display coordinates
        /// </summary>
        /// <returns>coordinates</returns>
        public PointF GetSmartTagPosition()
        {
            var boundRect = VariableBound;

            // Starts at the shape's bottom-right corner and moves down by the monitor strip height
            // plus both border widths, so the tag clears the strip whether or not it exists.
            var pt = new PointF(boundRect.Right, boundRect.Bottom);
            pt.Y += BlockConstants.MonitorRectHeight + m_variableRect.LineStyle.LineWidth + BlockConstants.MonitorRectLineWidth;

            return pt;
        }

        /// <summary>
        /// Update block view.
        /// </summary>
        public void UpdateBlockView(bool updateStrHeight = false)
        {
            if (updateStrHeight)
            {
                // Line counts are recounted only on request, for example after a font or width
                // change; otherwise the cached counts are reused.
                this.m_varName.UpdateLineNumber();
                this.m_comment.UpdateLineNumber();
                if (m_posInfo != null)
                {
                    this.m_posInfo.UpdateLineNumber();
                }
            }

            // The comment text is reloaded from the data on every call, so a changed comment shows
            // up after the next layout.
            this.m_comment.SetText(this.m_dataFlowData.Comment);

            // Display characters for each row.
            int labelRows = 0;
            int commentRows = 0;
            bool bVisiblePosition = true;

            // When both are shown they share LabelCommentRowCount: the text with fewer lines is
            // capped at half (integer division) and the other gets the remaining rows. E.g. count
            // 4, name 5 lines, comment 1: one = 1, other = min(5, 4 - 1) = 3, so the name gets 3
            // rows and the comment 1.
            if (m_dispProperty.ShowLabel && m_dispProperty.ShowComment)
            {
                int oneRowNumber = Math.Min(m_varName.LineNumber, m_comment.LineNumber);
                int otherRowNumber = Math.Max(m_varName.LineNumber, m_comment.LineNumber);
                if (oneRowNumber >= (int)m_dispProperty.LabelCommentRowCount / 2)
                {
                    oneRowNumber = (int)m_dispProperty.LabelCommentRowCount / 2;
                }
                if (otherRowNumber >= (int)m_dispProperty.LabelCommentRowCount - oneRowNumber)
                {
                    otherRowNumber = (int)m_dispProperty.LabelCommentRowCount - oneRowNumber;
                }

                // On a tie the name takes the "other" value; e.g. count 4 and 3 lines each: one is
                // capped to 2, other to 4 - 2 = 2, so both get 2 rows.
                labelRows = (m_varName.LineNumber >= m_comment.LineNumber ? otherRowNumber : oneRowNumber);
                commentRows = (m_varName.LineNumber <  m_comment.LineNumber ? otherRowNumber : oneRowNumber);
            }
            else if (!m_dispProperty.ShowLabel && m_dispProperty.ShowComment && string.Empty == this.m_comment.Text)
            {
                // With the name hidden and an empty comment shown, the name takes the rows anyway,
                // up to LabelCommentRowCount, and the comment gets none.
                labelRows = Math.Min(m_varName.LineNumber, (int)m_dispProperty.LabelCommentRowCount);
                commentRows = 0;
            }
            else
            {
                if (m_dispProperty.ShowLabel)
                {
                    labelRows = Math.Min(m_varName.LineNumber, (int)m_dispProperty.LabelCommentRowCount);
                }
                else
                {
                    labelRows = 0;
                }
                if (m_dispProperty.ShowComment)
                {
                    commentRows = Math.Min(m_comment.LineNumber, (int)m_dispProperty.LabelCommentRowCount);
                }
                else
                {
                    commentRows = 0;
                }
            }

            bVisiblePosition = m_dispProperty.ShowPosition;

            // Layout of block
            float top = 0;
            // top collects the vertical layout from the shape's top edge; each part adds its
            // height and the final value becomes the shape's height.
            top += BlockConstants.VariableVerticalSpace;

            // Layout of the name label.
            var labelsize = SizeF.Empty;
            // The name is hidden when it has no rows or no text. Its height is rows times the
            // single-line height, e.g. 2 rows of 12 give 24.
            if (labelRows > 0 && string.Empty != m_varName.Text)
            {
                this.m_varName.Visible = true;
                float labelHeight = labelRows * m_varName.OneStrHeight;
                labelsize = new SizeF(BlockConstants.VariableLabelWidth, labelHeight);
                
                // The text is indented by the label inset plus the route line width, so a thicker
                // route border does not overlap the text.
                this.m_varName.DrawPosition = new PointF(BlockConstants.VariableLabelSpace + BlockConstants.VariableRouteLineWidth, top);
                top += labelsize.Height;
            }
            else
            {
                this.m_varName.Visible = false;
            }

            // Layout with comments.
            var commentsize = SizeF.Empty;
            // The comment follows the same rule as the name and is placed directly below it.
            if (commentRows > 0 && string.Empty != m_comment.Text)
            {
                this.m_comment.Visible = true;
                float commentHeight = commentRows * this.m_comment.OneStrHeight;
                commentsize = new SizeF(BlockConstants.VariableLabelWidth, commentHeight);
                
                this.m_comment.DrawPosition = new PointF(BlockConstants.VariableLabelSpace + BlockConstants.VariableRouteLineWidth, top);
                top += commentsize.Height;
            }
            else
            {
                this.m_comment.Visible = false;
            }

            // Layout of extension block.
            if (this.m_extensionBlocks != null && this.m_extensionBlocks.Any())
            {
                // Extensions are stacked below the text with a gap before each one. Their pin
                // point is their centre, so Y is top plus half their height. The step uses the
                // constant ExtensionSize height, not each block's own size.
                top += BlockConstants.VariableVerticalExtentionSpace;
                foreach (ExtensionBlock ext in this.m_extensionBlocks)
                {
                    var pos = ext.BoundsInfo.GetPinPoint(MeasurementUnit);
                    pos.Y = top + (ext.Size.Height / 2.0f);
                    // When a status button exists, the extensions move down by the part of the
                    // button that sticks out above the shape, the same shift used for the monitor
                    // strip below.
                    if ((m_srcStatusNode != null) || (m_dstStatusNode != null))
                    {
                        pos.Y += BlockConstants.ExpandButtonSize.Height - BlockConstants.ExpandButtonOffset.Y;
                    }
                    ext.BoundsInfo.SetPinPoint(pos, MeasurementUnit);
                    top += BlockConstants.ExtensionSize.Height + BlockConstants.VariableVerticalExtentionSpace;
                }
            }

            // Layout of position information.
            if (bVisiblePosition && this.m_dataFlowData.NodePosition != NodePosition.Center)
            {
                // The bottom margin is VariablePosInfoSpace when the position label is enabled on
                // a non-root block, leaving room for it; otherwise it is the normal vertical
                // space.
                top += BlockConstants.VariablePosInfoSpace;
            }
            else
            {
                top += BlockConstants.VariableVerticalSpace;
            }

            // Set the size.
            this.SetVariableSize(new SizeF(BlockConstants.VariableWidth, top));
            // The labels get their sizes after the shape is resized; a hidden label receives
            // SizeF.Empty.
            this.m_varName.Size = labelsize;
            this.m_comment.Size = commentsize;
            if (this.m_posInfo != null)
            {
                this.m_posInfo.Visible = bVisiblePosition;
                // The position label spans the whole computed height, so its Far/Far alignment
                // puts the text at the bottom-right of the shape.
                this.m_posInfo.Size = new SizeF(BlockConstants.VariableLabelWidth, top);
            }

            if (this.m_monitorArea != null && this.m_monitorArea.Visible)
            {
                var pos = this.m_monitorArea.BoundsInfo.GetPinPoint(MeasurementUnit);
                // The strip's centre goes one border width below the shape plus half the strip
                // height, so the strip's top edge sits just under the shape.
                pos.Y = top + BlockConstants.VariableLineWidth + this.m_monitorArea.Size.Height / 2.0f;
                if ((m_srcStatusNode != null) || (m_dstStatusNode != null))
                {
                    pos.Y += BlockConstants.ExpandButtonSize.Height - BlockConstants.ExpandButtonOffset.Y;
                }
                this.m_monitorArea.BoundsInfo.SetPinPoint(pos, MeasurementUnit);
            }
        }

        /// <summary>
        /// Set the block size.
        /// </summary>
        /// <param name="size">Size.</param>
        private void SetVariableSize(SizeF size)
        {
            // PinPoint is the shape's centre, so moving it by half the size difference keeps the
            // top-left corner fixed; e.g. 120×20 centred at (60,10) resized to 120×50 moves the
            // centre to (60,25) and the top stays at 0.
            var pos = m_variableRect.PinPoint;
            var oldSize = m_variableRect.Size;
            var sizeDiffX = (size.Width - oldSize.Width) / 2.0f;
            var sizeDiffY = (size.Height - oldSize.Height) / 2.0f;
            pos.X += sizeDiffX;
            pos.Y += sizeDiffY;
            // The change events for LayoutNodeSize wrap the resize so listeners see the old size
            // before the change and get told after it; UpdateCompositeBounds then fits the group
            // to its children.
            this.OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);
            m_variableRect.BoundsInfo.SetPinPoint(pos, MeasurementUnit);
            m_variableRect.BoundsInfo.SetSize(size, MeasurementUnit);
            this.OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);
            this.UpdateCompositeBounds();
        }

        /// <summary>
        /// Can you open and close the block?
        /// </summary>
        public bool CanExpandCollapse()
        {
            // A side counts only with a button in Collapsed or Expanded state; Loop and None never
            // toggle. A read-only diagram blocks toggling entirely.
            var srcVisible = (m_srcStatusNode != null) && (NodeStatus.Collapsed == m_srcStatusNode.Status || NodeStatus.Expanded == m_srcStatusNode.Status);
            var dstVisible = (m_dstStatusNode != null) && (NodeStatus.Collapsed == m_dstStatusNode.Status || NodeStatus.Expanded == m_dstStatusNode.Status);
            return !this.m_diagramAccessor.IsReadOnly && (srcVisible || dstVisible);
        }

        /// <summary>
        /// Open and close the block.
        /// </summary>
        public void ExpandCollapseSrcDstBlock()
        {
            // When both buttons exist and only the source is collapsed, only the source expands,
            // and the reverse for the destination. Otherwise both sides toggle together, e.g. both
            // Expanded collapse together, and a missing button just returns None.
            if (m_srcStatusNode != null && m_dstStatusNode != null && NodeStatus.Collapsed == m_srcStatusNode.Status && NodeStatus.Collapsed != m_dstStatusNode.Status)
            {
                this.ExpandCollapseSrcBlock(true);
                return;
            }

            if (m_srcStatusNode != null && m_dstStatusNode != null && NodeStatus.Collapsed == m_dstStatusNode.Status && NodeStatus.Collapsed != m_srcStatusNode.Status)
            {
                this.ExpandCollapseDstBlock(true);
                return;
            }
            // The joint toggle runs in one root update with notification off, so an error is
            // reported only once below instead of once per side.
            this.Root.BeginUpdate();
            var errorSrc = this.ExpandCollapseSrcBlock(false);
            var errorDst = this.ExpandCollapseDstBlock(false);
            this.Root.EndUpdate();

            if (ErrorCodes.None != errorSrc || ErrorCodes.None != errorDst)
            {
                // If both sides fail, the source error is the one reported.
                ErrorCodes errCode = ErrorCodes.None != errorSrc ? errorSrc: errorDst;
                this.m_dataFlowNotify.OnErrorOccured(errCode);
            }
        }

        /// <summary>
        /// Open and close on the source side.
        /// </summary>
        private ErrorCodes ExpandCollapseSrcBlock(bool isNotify = true)
        {
            // Missing buttons and states other than Collapsed or Expanded (such as Loop) return
            // None without any notification.
            if (m_srcStatusNode == null || (NodeStatus.Collapsed != m_srcStatusNode.Status && NodeStatus.Expanded != m_srcStatusNode.Status))
            {
                return ErrorCodes.None;
            }
            // The notify interface hears about the toggle before the NodeMax check, so it is
            // called even when the expansion is then refused.
            this.m_dataFlowNotify.OnExpandCollapsing(this,true);

            // Only expanding is limited: CanExpandBlock counts the blocks that would appear
            // against NodeMax, while collapsing never fails.
            if (NodeStatus.Collapsed == m_srcStatusNode.Status && !VariableBlock.Helper.CanExpandBlock(this, true, m_dispProperty.NodeMax))
            {
                if (isNotify)
                {
                    this.m_dataFlowNotify.OnErrorOccured(ErrorCodes.ExceedNodeMax);
                }
                return ErrorCodes.ExceedNodeMax;
            }

            this.Root.BeginUpdate();
            if (NodeStatus.Collapsed == m_srcStatusNode.Status)
            {
                // The first expansion builds the child blocks; later expansions only re-show the
                // hidden subtree. Each path raises its own property name so listeners can tell
                // creation from showing again.
                if (!this.IsCreatedSrcChild)
                {
                    this.OnPropertyChanging("", DiagramPropertyName.SrcDstNodeCreated, this);
                    this.CreateChildBlock(true);
                    this.OnPropertyChanged("", DiagramPropertyName.SrcDstNodeCreated);
                }
                else
                {
                    this.OnPropertyChanging("", DiagramPropertyName.IsExpanded, this);
                    VariableBlock.Helper.VisibleSrcBlocks(this, true);
                    this.OnPropertyChanged("", DiagramPropertyName.IsExpanded);
                }
                // The status changes only after the children exist or are shown, so the recursive
                // helpers see the earlier state during the change.
                m_srcStatusNode.Status = NodeStatus.Expanded;
            }
            else
            {
                // Collapsing hides the source subtree recursively but keeps the nodes, so a later
                // expand only re-shows them.
                this.OnPropertyChanging("", DiagramPropertyName.IsCollapsed, this);
                VariableBlock.Helper.VisibleSrcBlocks(this, false);
                this.OnPropertyChanged("", DiagramPropertyName.IsCollapsed);
                m_srcStatusNode.Status = NodeStatus.Collapsed;
            }
            this.Root.EndUpdate();
            return ErrorCodes.None;
        }

        /// <summary>
        /// Open and close on the destination side.
        /// </summary>
        private ErrorCodes ExpandCollapseDstBlock(bool isNotify = true)
        {
            if (m_dstStatusNode == null || (NodeStatus.Collapsed != m_dstStatusNode.Status && NodeStatus.Expanded != m_dstStatusNode.Status))
            {
                return ErrorCodes.None;
            }
            // Same flow as the source side, but for the destination: false is passed to the notify
            // interface and CanExpandBlock, and the Dst helpers are used.
            this.m_dataFlowNotify.OnExpandCollapsing(this, false);

            if (NodeStatus.Collapsed == m_dstStatusNode.Status && !VariableBlock.Helper.CanExpandBlock(this, false, m_dispProperty.NodeMax))
            {
                if (isNotify)
                {
                    this.m_dataFlowNotify.OnErrorOccured(ErrorCodes.ExceedNodeMax);
                }
                return ErrorCodes.ExceedNodeMax;
            }

            this.Root.BeginUpdate();
            if (NodeStatus.Collapsed == m_dstStatusNode.Status)
            {
                // The first expansion builds destination children; after that the existing ones
                // are shown again.
                if (!this.IsCreatedDstChild)
                {
                    this.OnPropertyChanging("", DiagramPropertyName.SrcDstNodeCreated, this);
                    this.CreateChildBlock(false);
                    this.OnPropertyChanged("", DiagramPropertyName.SrcDstNodeCreated);
                }
                else
                {
                    this.OnPropertyChanging("", DiagramPropertyName.IsExpanded, this);
                    VariableBlock.Helper.VisibleDstBlocks(this, true);
                    this.OnPropertyChanged("", DiagramPropertyName.IsExpanded);
                }
                m_dstStatusNode.Status = NodeStatus.Expanded;
            }
            else
            {
                // Collapsing hides the destination subtree without deleting it.
                this.OnPropertyChanging("", DiagramPropertyName.IsCollapsed, this);
                VariableBlock.Helper.VisibleDstBlocks(this, false);
                this.OnPropertyChanged("", DiagramPropertyName.IsCollapsed);
                m_dstStatusNode.Status = NodeStatus.Collapsed;
            }
            this.Root.EndUpdate();
            return ErrorCodes.None;
        }

        /// <summary>
        /// Create child block.
        /// </summary>
        /// <param name="src"> Source side indication</param>
        private void CreateChildBlock(bool src)
        {
            // Children form a column one block width plus HorizonalBlockInterval to the left
            // (sources) or right (destinations), starting at the parent's top. E.g. parent at x
            // 300, width 120, interval 40: source children go at x 140.
            Action<List<IDataFlowData>, bool> createDataFlowChildBlock = (dataFlowDataList, isSource) =>
            {
                float moveX = BlockConstants.VariableWidth + LayoutConstants.HorizonalBlockInterval;
                moveX = isSource ? -moveX : moveX;
                float left = this.VariableBound.Left + moveX;
                float top = this.VariableBound.Top;
                HashSet<Node> createdNodes = new HashSet<Node>();
                foreach (var childData in dataFlowDataList)
                {
                    // Create a block.
                    VariableBlock childBlock = new VariableBlock(left, top, childData, this.m_dataFlowNotify, this.m_diagramAccessor, this.m_dispProperty, this.Root.MeasurementUnits);
                    // The column index follows the side, so the layout code can place each column
                    // relative to the root at 0.
                    childBlock.ColIndex = isSource ? this.ColIndex - 1 : this.ColIndex + 1;
                    // Children are added to the root group, not to this block, so each one is an
                    // independent top-level node.
                    this.Root.AppendChild(childBlock);
                    createdNodes.Add(childBlock);

                    // The connector always runs from the source-side block's output port (tail) to
                    // the destination-side block's input port (head), so data direction stays left
                    // to right on both sides.
                    ConnectionPoint outPortOwn = isSource ? childBlock.DstConnectionPoint : this.DstConnectionPoint;
                    ConnectionPoint inPortOther = isSource ? this.SrcConnectionPoint : childBlock.SrcConnectionPoint;
                    DataFlowOrgLineConnector line = new DataFlowOrgLineConnector();
                    // Connect.
                    outPortOwn.TryConnect(line.TailEndPoint);
                    inPortOther.TryConnect(line.HeadEndPoint);
                    this.Root.AppendChild(line);

                    // After each connector is added, the DataFlowDocumentEventSink, if that is the
                    // root's sink type, is told to drop unneeded events.
                    DataFlowDocumentEventSink eventSink = this.Root.EventSink as DataFlowDocumentEventSink;
                    if (eventSink != null)
                    {
                        eventSink.RemoveUnnecessaryEvent();
                    }

                    // The next child goes below this one's shape height plus
                    // VerticalBlockInterval; e.g. a first child at y 100 with height 30 and
                    // interval 10 puts the second at 140. The monitor strip is not counted.
                    top += childBlock.VariableBound.Height + LayoutConstants.VerticalBlockInterval;
                }
                // The notify interface is called once per batch with all new blocks; connectors
                // are not part of the set.
                this.m_dataFlowNotify.OnNodesCreated(createdNodes);
            };

            // Create the source side block.
            if (src && m_dataFlowData.SrcDatas.Any() && !IsCreatedSrcChild)
            {
                createDataFlowChildBlock(m_dataFlowData.SrcDatas, true);
            }
            // Create the destination side block.
            if (!src && m_dataFlowData.DstDatas.Any() && !IsCreatedDstChild)
            {
                createDataFlowChildBlock(m_dataFlowData.DstDatas, false);
            }
        }

        /// <summary>
        /// Update view according to block selection state.
        /// </summary>
        /// <param name="selectState">Variable status.</param>
        private void UpdateViewBySlectState(SelectState selectState)
        {
            // SelectState is treated as flags: Select changes only the fill and Route only the
            // border, so both can apply together.
            if (selectState.HasFlag(DataFlowControl.DataFlowDiagram.DataFlowSyncfusion.SelectState.Select))
            {
                m_variableRect.FillStyle.Color = BlockConstants.SelectVariableFillColor;
            }
            else
            {
                // Unselected fill and unhighlighted border go back to the root colours for the
                // Center block and to the normal colours otherwise, matching the constructor.
                m_variableRect.FillStyle.Color = NodePosition.Center == m_dataFlowData.NodePosition
                    ? BlockConstants.VariableRootFillColor : BlockConstants.VariableFillColor;
            }

            if (selectState.HasFlag(DataFlowControl.DataFlowDiagram.DataFlowSyncfusion.SelectState.Route))
            {
                m_variableRect.LineStyle.LineColor = BlockConstants.VariableRouteLineColor;
                m_variableRect.LineStyle.LineWidth = BlockConstants.VariableRouteLineWidth;
            }
            else
            {
                m_variableRect.LineStyle.LineColor = NodePosition.Center == m_dataFlowData.NodePosition
                    ? BlockConstants.VariableRootLineColor : BlockConstants.VariableLineColor;
                m_variableRect.LineStyle.LineWidth = BlockConstants.VariableLineWidth;
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Position information label creation.
        /// </summary>
        private void CreatePosInfo()
        {
            // The label is created at most once and not at all when the data has an empty position
            // string.
            if (this.m_posInfo != null || string.Empty == this.m_dataFlowData.Position)
            {
                return;
            }
            this.m_posInfo = new DataFlowLabel(
                m_variableRect, 
                this.m_dataFlowData.Position, 
                BlockConstants.VariableLabelWidth, 
                new PointF(BlockConstants.VariableLabelSpace, 0),
                BlockConstants.FontName, 
                BlockConstants.VariablePositionFontSize);
            this.m_posInfo.FontColorStyle.Color = Color.Black;
            // The size is saved and set again around turning wrapping off, so the label keeps the
            // size it had with wrapping.
            var tempSize = new SizeF(this.m_posInfo.Size);
            this.m_posInfo.WrapText = false;
            this.m_posInfo.Size = tempSize;
            // Far alignment on both axes puts the text in the bottom-right corner of the label's
            // area.
            this.m_posInfo.HorizontalAlignment = StringAlignment.Far;
            this.m_posInfo.VerticalAlignment = StringAlignment.Far;
            m_variableRect.Labels.Add(this.m_posInfo);
        }

        /// <summary>
        /// Creation of area display monitor value
        /// </summary>
        private void CreateMonitorArea()
        {
            // No strip is built when one exists already or when the main shape is a plain
            // Rectangle.
            if (this.m_monitorArea != null || m_variableRect is Rectangle)
            {
                return;
            }

            // Layout of display area
            PointF point = new PointF(0, 0);
            // For a root with no sources and no destinations the position includes VariableBound's
            // diagram location; in all other cases it is taken from the shape's left edge and the
            // group's current height. Either way, the strip starts one border width below the
            // group.
            bool bCenter = (NodePosition.Center == this.m_dataFlowData.NodePosition &&
                                !m_dataFlowData.SrcDatas.Any() && !m_dataFlowData.DstDatas.Any());
            point.X = bCenter ? this.VariableBound.Left + m_variableRect.BoundingRectangle.Left :
                                m_variableRect.BoundingRectangle.Left;
            point.Y = bCenter ? this.VariableBound.Top + m_variableRect.BoundingRectangle.Top + //Align the display position below the block.
                                    this.BoundingRect.Height + BlockConstants.VariableLineWidth :  
                                this.BoundingRect.Height + BlockConstants.VariableLineWidth;
            this.Root.BeginUpdate();
            // Create block
            this.m_monitorArea = new TextBlock(point.X, point.Y, m_variableRect.BoundingRectangle.Width, BlockConstants.MonitorRectHeight, base.MeasurementUnit);
            this.m_monitorArea.FillStyle.Color = BlockConstants.MonitorRectFillColor;
            this.m_monitorArea.LineStyle.LineColor = BlockConstants.MonitorRectLineColor;
            this.m_monitorArea.LineStyle.LineWidth = BlockConstants.MonitorRectLineWidth;
            this.AppendChild(m_monitorArea);

            this.Root.EndUpdate();
        }

        /// <summary>
        /// Delete the display area
        /// </summary>
        private void DeleteMonitorArea()
        {
            if (this.m_monitorArea == null)
            {
                return;
            }
            // After removal the group bounds are recomputed so the block shrinks back to the
            // shape.
            this.RemoveChild(m_monitorArea);
            m_monitorArea = null;
            this.UpdateCompositeBounds();
        }

        /// <summary>
        /// Create ProtoType.
        /// </summary>
        /// <param name="dataFlowData">Block Data.</param>
        /// <param name="dataFlowNotify">Collaboration Interface.</param>
        /// <param name="diagramAccessor">Access to diagram diagram Interface.</param>
        /// <param name="dispProperty">Display setting information.</param>
        /// <param name="measureUnits">Unit dimensions.</param>
        protected VariableBlock(float x, float y, IDataFlowData dataFlowData, IDataFlowNotify dataFlowNotify,
            IDiagramAccessor diagramAccessor, DataFlowDispProperty dispProperty, MeasureUnits measureUnits)
        {
            // Absolute positioning lets the child offsets used in this class (labels, buttons,
            // strip) be set directly.
            base.GroupNodePosition = GroupNodePositions.Absolute;
            m_dataFlowData = dataFlowData;
            m_dataFlowNotify = dataFlowNotify;
            m_diagramAccessor = diagramAccessor;
            m_dispProperty = dispProperty;

            // The diagram's own selection of the group is turned off; highlighting goes through
            // SelectState instead.
            this.EditStyle.AllowSelect = false;
            this.MeasurementUnit = measureUnits;
            this.LineHitTestPadding = BlockConstants.VariableRouteLineWidth;
            // The font size is only a starting height; UpdateBlockView below replaces it with the
            // computed one.
            var defaultMemoryHeigt = BlockConstants.VariableFontSize;

            // Normal variables and creation rounded variables.
            if (NodeType.Rectangle == m_dataFlowData.NodeType)
            {
                // The Rectangle node type gives a plain rectangle, which Render decorates with
                // inner side lines; any other type gives a rounded shape whose corner radius
                // equals the label inset.
                m_variableRect = new Rectangle(x, y, BlockConstants.VariableWidth, defaultMemoryHeigt);
            }
            else
            {
               float lablespace=BlockConstants.VariableLabelSpace;
               m_variableRect = new DataFlowRoundRect(x, y, BlockConstants.VariableWidth, defaultMemoryHeigt, lablespace, measureUnits);
               (m_variableRect as RoundRect).CurveRadius = lablespace;
            }

            // The Center block is the root and gets its own colours; UpdateViewBySlectState
            // restores these same pairs when the highlight ends.
            if (NodePosition.Center == m_dataFlowData.NodePosition)
            {
                m_variableRect.FillStyle.Color = BlockConstants.VariableRootFillColor;
                m_variableRect.LineStyle.LineColor = BlockConstants.VariableRootLineColor;
            }
            else
            {
                m_variableRect.FillStyle.Color = BlockConstants.VariableFillColor;
                m_variableRect.LineStyle.LineColor = BlockConstants.VariableLineColor;
            }
            m_variableRect.LineStyle.LineWidth = BlockConstants.VariableLineWidth;
            m_variableRect.LineHitTestPadding = BlockConstants.VariableRouteLineWidth;
            // With the central port off, connectors can attach only to the two ports created by
            // SrcConnectionPoint and DstConnectionPoint.
            this.m_variableRect.EnableCentralPort = false;

            // Create a variable name label.
            m_varName = new DataFlowLabel(
            m_variableRect, 
            m_dataFlowData.Label, 
            BlockConstants.VariableLabelWidth, 
            new PointF(BlockConstants.VariableLabelSpace, 0), 
            BlockConstants.FontName, 
                BlockConstants.VariableFontSize);
            // The name colour comes from the data, not from BlockConstants, so each variable can
            // show its own colour.
            m_varName.FontColorStyle.Color = m_dataFlowData.LabelColor;
            m_varName.HorizontalAlignment= StringAlignment.Center;//The text alignment.
            m_varName.VerticalAlignment = StringAlignment.Center;//The text alignment.
            m_variableRect.Labels.Add(m_varName);

            // Create a comment label.
            m_comment = new DataFlowLabel(
                m_variableRect, 
                m_dataFlowData.Comment, 
                BlockConstants.VariableLabelWidth, 
                new PointF(BlockConstants.VariableLabelSpace, 0), 
                BlockConstants.FontName, 
                BlockConstants.VariableCommentFontSize);
            m_comment.FontColorStyle.Color = m_dataFlowData.CommentColor;
            m_comment.HorizontalAlignment = StringAlignment.Center;   //The text alignment.
            m_comment.VerticalAlignment = StringAlignment.Center;     //The text alignment.
            m_variableRect.Labels.Add(m_comment);
            // The labels are attached to the shape before the shape joins the group, so they move
            // with it.
            this.AppendChild(m_variableRect);

            // Create an extension block.
            m_extensionBlocks = new List<ExtensionBlock>();
            // Extension blocks are created in data order; their X offset is fixed here and their Y
            // is set by UpdateBlockView.
            if (m_dataFlowData.ExtensionDatas.Any())
            {
                foreach (var extData in m_dataFlowData.ExtensionDatas)
                {
                    var extBlock = new ExtensionBlock(BlockConstants.VariableHorizonalExtentionSpace, 0, extData, dispProperty);
                    this.m_extensionBlocks.Add(extBlock);
                    this.AppendChild(extBlock);
                }
            }

            if (this.m_diagramAccessor.IsMonitor)
            {
                this.StartMonitor();
            }

            // This layout runs before any status button exists, so it does not add the button
            // shift; later calls to UpdateBlockView will.
            this.UpdateBlockView();

            // Create a states button.
            if (NodePosition.Left == m_dataFlowData.NodePosition)
            {
                // A source block gets a Loop button when IsRoop is set, else a Collapsed one when
                // IsExistSrcDstDatas is true, and no button otherwise.
                NodeStatus status = NodeStatus.None;
                if (m_dataFlowData.IsRoop)          // Made in Roop of Source.
                {
                    status = NodeStatus.Loop;
                }
                else if (m_dataFlowData.IsExistSrcDstDatas)             // Source
                {
                    status = NodeStatus.Collapsed;
                }

                if (NodeStatus.None != status)
                {
                    // The button sits at the top-left corner, partly outside the shape by its size
                    // minus the offset on each axis.
                    m_srcStatusNode = new StatusBitmapNode(
                        -(BlockConstants.ExpandButtonSize.Width - BlockConstants.ExpandButtonOffset.X),
                        -(BlockConstants.ExpandButtonSize.Height - BlockConstants.ExpandButtonOffset.Y),
                        status);
                    this.AppendChild(m_srcStatusNode);
                }
            }
            else if (NodePosition.Right == m_dataFlowData.NodePosition)
            {
                NodeStatus status = NodeStatus.None;
                if (m_dataFlowData.IsRoop)        // Made in Roop of Destination.
                {
                    status = NodeStatus.Loop;
                }
                else if (m_dataFlowData.IsExistSrcDstDatas)           // Destination
                {
                    status = NodeStatus.Collapsed;
                }

                if (NodeStatus.None != status)
                {
                    // A destination block's button sits at the top-right corner, using the same
                    // overhang above the shape.
                    m_dstStatusNode = new StatusBitmapNode(
                        BlockConstants.VariableWidth - BlockConstants.ExpandButtonOffset.X,
                        -(BlockConstants.ExpandButtonSize.Height - BlockConstants.ExpandButtonOffset.Y),
                        status);
                    this.AppendChild(m_dstStatusNode);
                }
            }
            else if (NodePosition.Center == m_dataFlowData.NodePosition)
            {
                // Creating a button of the destination.
                if (m_dataFlowData.DstDatas.Any())
                {
                    m_dstStatusNode = new StatusBitmapNode(
                        BlockConstants.VariableWidth - BlockConstants.ExpandButtonOffset.X,
                        -(BlockConstants.ExpandButtonSize.Height - BlockConstants.ExpandButtonOffset.Y),
                        NodeStatus.Expanded);
                    this.AppendChild(m_dstStatusNode);
                }

                // Create a button of the source.
                if (m_dataFlowData.SrcDatas.Any())
                {
                    // When a destination button exists, the source button goes down to
                    // ExpandButtonOffset.Y instead of sticking out above the shape.
                    var posY = (null != m_dstStatusNode) ?
                                    (BlockConstants.ExpandButtonOffset.Y) :
                                    -(BlockConstants.ExpandButtonSize.Height - BlockConstants.ExpandButtonOffset.Y);
                    m_srcStatusNode = new StatusBitmapNode(
                        -(BlockConstants.ExpandButtonSize.Width - BlockConstants.ExpandButtonOffset.X),
                        posY,
                        NodeStatus.Expanded);
                    this.AppendChild(m_srcStatusNode);
                }
            }
        }
        #endregion

        #region Static

        /// <summary>
        /// Root block generation.
        /// </summary> 
        /// <param name="dataFlowData">Block Data.</param>
        /// <param name="dataFlowNotify">Collaboration Interface.</param>
        /// <param name="diagramAccessor">Access to diagram diagram Interface.</param>
        /// <param name="dispProperty">Display setting information.</param>
        /// <param name="model">Model.</param>
        /// <returns>Error code.</returns>
        public static ErrorCodes CreateRootVariableBlock(
            IDataFlowData dataFlowData,
            IDataFlowNotify dataFlowNotify,
            IDiagramAccessor diagramAccessor,
            DataFlowDispProperty dispProperty,
            Model model)
        {
            // The root is placed at InitialPosition, added to the model and reported before any
            // limit check, so it exists even when the neighbours are refused.
            var rootBlock = new VariableBlock(
                LayoutConstants.InitialPosition.X, 
                LayoutConstants.InitialPosition.Y,
                dataFlowData,
                dataFlowNotify,
                diagramAccessor,
                dispProperty,
                model.MeasurementUnits);
            model.AppendChild(rootBlock);
            dataFlowNotify.OnNodesCreated(new HashSet<Node> { rootBlock });

            // Whether to create a block around the block from the destination and source.
            int blockCount = 0;
            // The count is the direct sources, the direct destinations and the root itself; e.g. 3
            // sources and 4 destinations give 8, so with NodeMax 7 no children are built.
            blockCount += dataFlowData.SrcDatas.Count;
            blockCount += dataFlowData.DstDatas.Count;
            blockCount += 1;            // Add own block.
            if (dispProperty.NodeMax < blockCount)
            {
                // When refused, both buttons are hidden so the user cannot expand the root past
                // the limit, and the caller receives ExceedNodeMax.
                rootBlock.VisibleExpandCollapseButton = false;
                return ErrorCodes.ExceedNodeMax;
            }
            // Both sides are built directly; the Expanded buttons set in the constructor already
            // match this.
            rootBlock.CreateChildBlock(true);
            rootBlock.CreateChildBlock(false);
            return ErrorCodes.None;
        }

        /// <summary>
        /// Helper class.
        /// </summary>
        protected class Helper
        {
            /// <summary>
            /// Whether you can create a surrounding block.
            /// </summary>
            /// <param name="block">Side blocks of the parents being created.</param>
            /// <param name="src">Whether the source or destination (Source: true，Destination: false).</param>
            /// <param name="maxCount">Maximum number.</param>
            /// <returns>True if you can create，otherwise false.</returns>
            public static bool CanExpandBlock(VariableBlock block, bool src, uint maxCount)
            {
                // Get the number of surrounding blocks.
                int cnt = 0;
                // Once built, the side counts its existing subtree through expanded descendants,
                // which is exactly what showing it again makes visible; before that, only the
                // direct data entries count.
                if (src)
                {
                    cnt = block.IsCreatedSrcChild ? GetSrcBlocksCount(block) : block.DataFlowData.SrcDatas.Count;
                }
                else
                {
                    cnt = block.IsCreatedDstChild ? GetDstBlocksCount(block) : block.DataFlowData.DstDatas.Count;
                }

                // Get the number of variable / extension blocks on the diagram.
                int currentNodeCount = block.Root.Nodes.OfType<VariableBlock>().Where(vb => vb.Visible).Count();
                // E.g. 5 visible blocks plus 3 to show fit a maximum of 8, while 4 to show would
                // not.
                return (cnt + currentNodeCount) <= maxCount;
            }

            /// <summary>
            /// The total number of blocks and child blocks of the source side.
            /// </summary>
            /// <param name="block">Source blocks.</param>
            /// <returns>Total number.</returns>
            private static int GetSrcBlocksCount(VariableBlock block)
            {
                int cnt = 0;
                // Follows each entering edge to its source VariableBlock and goes deeper only
                // through expanded source sides, matching what VisibleSrcBlocks would show.
                foreach (IGraphEdge item in block.EdgesEntering)
                {
                    var child = item.FromNode as VariableBlock;
                    if (child != null)
                    {
                        cnt++;  // Child block
                        if (NodeStatus.Expanded == child.SrcNodeStatus)
                        {
                            cnt += GetSrcBlocksCount(child);
                        }
                    }
                }
                return cnt;
            }

            /// <summary>
            /// The total number of blocks and child blocks of the destination.
            /// </summary>
            /// <param name="block">Destination block.</param>
            /// <returns>Total number.</returns>
            private static int GetDstBlocksCount(VariableBlock block)
            {
                int cnt = 0;
                // Follows each leaving edge to its destination VariableBlock and goes deeper only
                // through expanded destination sides, matching VisibleDstBlocks.
                foreach (IGraphEdge item in block.EdgesLeaving)
                {
                    var child = item.ToNode as VariableBlock;
                    if (child != null)
                    {
                        cnt++;  // Child block
                        if (NodeStatus.Expanded == child.DstNodeStatus)
                        {
                            cnt += GetDstBlocksCount(child);
                        }
                    }
                }
                return cnt;
            }

            /// <summary>
            /// Block below the source Indicates or does not show.
            /// </summary>
            /// <param name="block">Target block.</param>
            /// <param name="visible">Show indication.</param>
            public static void VisibleSrcBlocks(VariableBlock block,bool visible)
            {
                // Each source child and its connector get the new visibility; the walk goes deeper
                // only into children whose own source side is Expanded, so a collapsed child's
                // subtree stays hidden when its parent is shown again.
                foreach (object child in block.EdgesEntering)
                {
                    var connnectorBase = child as ConnectorBase;
                    if (connnectorBase != null)
                    {
                        var childBlock = connnectorBase.FromNode as VariableBlock;
                        childBlock.Visible = visible;
                        connnectorBase.Visible = visible;

                        if (NodeStatus.Expanded == childBlock.SrcNodeStatus)
                        {
                            VisibleSrcBlocks(childBlock, visible);
                        }
                    }
                }
            }

            /// <summary>
            /// Block below the destination display or not.
            /// </summary>
            /// <param name="block">Target block.</param>
            /// <param name="visible">Indicates visible.</param>
            public static void VisibleDstBlocks(VariableBlock block, bool visible)
            {
                // Same walk as VisibleSrcBlocks along leaving edges; only subtrees of expanded
                // destination sides follow their parent's visibility.
                foreach (object child in block.EdgesLeaving)
                {
                    var connnectorBase = child as ConnectorBase;
                    if (connnectorBase != null)
                    {
                        var childBlock = connnectorBase.ToNode as VariableBlock;
                        childBlock.Visible = visible;
                        connnectorBase.Visible = visible;

                        if (NodeStatus.Expanded == childBlock.DstNodeStatus)
                        {
                            VisibleDstBlocks(childBlock, visible);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
