/*
 * Controls a diagram's editing: the constructor turns on mouse tracking and installs a text editor
 * bound to this controller, factory methods create the custom tool types, and
 * RegisterStandardTools registers five of them. Drag events are passed to the active tool, and
 * ActiveTool is replaced by whatever tool each handler returns. During drag-over, the first
 * dragged node is mapped to model coordinates through GetLocalPoint and a copy drop is allowed
 * only while the dragged extent still fits on the sheet. When nodes are inserted, the selection is
 * narrowed to one node of a part/pair or of a drag, and a single part's bounding box is widened to
 * include its paired text.
 */
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    #region BaseDiagram Controller
    /// <summary>
    /// BaseDiagram controller. Implements the standard behavior.
    /// </summary>
    public class BaseDiagramController : DiagramController
    {
        #region constructor
        ///
        /// <summary>
        /// constructor
        /// </summary>
        ///
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public BaseDiagramController()
            : base()
        {
            // MouseTrackingEnabled specifies whether the controller 
            // should execute the OnNotify function on receiving OnMouseHover and OnMouseLeave.
            this.MouseTrackingEnabled = true;
            // The editor receives this controller, so text editing runs against the same model and
            // viewer.
            this.TextEditor = new BaseTextEditor(this);
        }
        #endregion

        #region public method
        ///
        /// <summary>
        /// OnDragEnter
        /// </summary>
        ///
        /// <param name="evtArgs">evtArgs</param>
        ///
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public override void OnDragEnter(DragEventArgs evtArgs)
        {
            // Throws ArgumentNullException without a parameter name; every guard in this class
            // does the same.
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // Deactivate the control point activated last.
            DeactivateControlNode();

            // The tool's ProcessDragEnter result becomes the active tool, so a tool can hand
            // control to another one. The control point is deactivated before this so a previously
            // activated handle does not stay active during the drag.
            this.ActiveTool = this.ActiveTool.ProcessDragEnter(evtArgs);
        }
        ///
        /// <summary>
        /// OnDragDrop
        /// </summary>
        ///
        /// <param name="evtArgs">evtArgs</param>
        ///
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public override void OnDragDrop(DragEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // The drop is handed to the active tool first, and the view is redrawn afterwards so
            // the dropped nodes appear.
            this.ActiveTool = this.ActiveTool.ProcessDragDrop(evtArgs);

            this.Viewer.UpdateView();
        }
        ///
        /// <summary>
        /// OnDragLeave
        /// </summary>
        ///
        /// <param name="evtArgs">evtArgs</param>
        ///
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public virtual void OnDragLeave(EventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // Declared virtual rather than override and takes plain EventArgs, but it follows the
            // same handoff as the other drag handlers and redraws afterwards.
            this.ActiveTool = this.ActiveTool.ProcessDragLeave(evtArgs);

            this.Viewer.UpdateView();
        }
        ///
        /// <summary>
        /// OnDragOver
        /// </summary>
        ///
        /// <param name="evtArgs">evtArgs</param>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public virtual void OnDragOver(DragEventArgs evtArgs)
        {
            // Sets evtArgs.Effect to Copy or None and does nothing else, so this decides whether a
            // drop is accepted.
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            #region ——targetfootmapping

            // The model's TempNodeCollection must hold at least one node. Its first entry supplies
            // the pointer mapping, the grid setting and the width used for the clip margin.
            NodeCollection tempNodeCollection = ((BaseModel)Model).TempNodeCollection;
            Node drag = tempNodeCollection[0];

            // evtArgs.X and Y are screen coordinates; GetLocalPoint turns them into model
            // coordinates, snapped to the grid for grid-moving units.
            PointF localPoint = GetLocalPoint(drag, evtArgs.X, evtArgs.Y);

            //work sheet size
            SizeF diagramSize = this.Model.LogicalSize;
            // First holds the horizontal extent of what is dragged, then is reused as the largest
            // allowed X.
            float logicalX;
            float dragItemHight = 0;
            
            // Three cases set the extent: a paired unit, a redundant unit, or a single node. Every
            // width and height is rounded to one decimal with midpoints away from zero, e.g. 12.25
            // becomes 12.3.
            if (((BaseModel)Model).UtilitiesManager.IsChecUnit(tempNodeCollection))
            {
                #region MyRegion

                NodeCollection CpList = new NodeCollection(); //cocoParts
                NodeCollection excludeItem = new NodeCollection();
                // CpList is a copy of tempNodeCollection, so the removals below leave the pairs in
                // the model's TempNodeCollection.
                CpList.AddRange(tempNodeCollection);

                // Gathers the Pair of every part in the drag so the pair nodes can be left out of
                // the measured group.
                foreach (Node node in tempNodeCollection)
                {
                    if (node is IBasePartsShapeIF basePartsShapeIf)
                    {
                        if (basePartsShapeIf.Pair != null)
                        {
                            excludeItem.Add(basePartsShapeIf.Pair);
                        }
                    }
                }

                // Example: dragging {A, B} where A.Pair is B leaves CpList as {A}, so only A's
                // bounds are measured.
                foreach (Node node in excludeItem)
                {
                    if (CpList.Contains(node))
                    {
                        CpList.Remove(node);
                    }
                }

                RectangleF rect = ((BaseModel)Model).UtilitiesManager.GetBoundingRectGroupItems(CpList);
                // Extent is half the rounded group width plus half the dragged node's width.
                // Example: group width 120.04 rounds to 120.0, giving 60, and a node 40 wide adds
                // 20, for an extent of 80.
                logicalX = (float)Math.Round(rect.Width, 1, MidpointRounding.AwayFromZero) / 2 +
                           drag.BoundingRectangle.Width / 2;
                dragItemHight = (float)Math.Round(rect.Height, 1, MidpointRounding.AwayFromZero);

                #endregion
            }
            else if (((BaseModel)Model).UtilitiesManager.IsRedundantUnit(tempNodeCollection))
            {
                #region redundancy unit

                // A redundant unit uses the full bounding rectangle of all dragged nodes as its
                // extent.
                RectangleF rect = ((BaseModel)Model).UtilitiesManager.GetBoundingRectGroupItems(tempNodeCollection);

                logicalX = (float)Math.Round(rect.Width, 1, MidpointRounding.AwayFromZero);
                dragItemHight = (float)Math.Round(rect.Height, 1, MidpointRounding.AwayFromZero);

                #endregion
            }
            else
            {
                // A single node uses only its own rounded width and height.
                logicalX = (float)Math.Round(drag.BoundingRectangle.Width, 1, MidpointRounding.AwayFromZero);
                dragItemHight = (float)Math.Round(drag.BoundingRectangle.Height, 1, MidpointRounding.AwayFromZero);
            }

            // Keeps the extent before logicalX is turned into a limit; the clip check below
            // compares it with the node width.
            float logicalY = logicalX;
            // Largest allowed X is the sheet width minus the extent. Example: a sheet 1000 wide
            // with an extent of 80 allows X from 0 to 920.
            logicalX = diagramSize.Width - logicalX;
            // Largest allowed Y is computed the same way from the sheet height and the dragged
            // height.
            float logicalHight = diagramSize.Height - dragItemHight;

            // Rounded exactly like the single-node extent, so in that case it equals logicalY.
            float clipWidth = (float)Math.Round(drag.BoundingRectangle.Width, 1, MidpointRounding.AwayFromZero);
            float clipStartX = 0;
            // Both margins default to zero, which passes the clip part of the bounds test when no
            // margin applies.
            float clipEndX = 0;
            // Redundant units never use the margin.
            if (((BaseModel)Model).UtilitiesManager.IsRedundantUnit(tempNodeCollection) != true)
            {
                // The margin is skipped when the node width equals the extent, which is always the
                // case for a single node. So it applies when the extent came from a paired group
                // and differs from the node's width.
                if (clipWidth != logicalY)
                {
                    // Requires 48 units of room left and 8 right of the pointer. Example: with the
                    // pointer at X 30, clipStartX is -18, so the drop is refused.
                    clipStartX = localPoint.X - 48f;
                    clipEndX = localPoint.X + 8f;
                }
            }
            #endregion

            // check the copied position.
            if (localPoint.X >= 0 && localPoint.X <= logicalX && clipStartX >= 0 && clipEndX <= logicalX && localPoint.Y >= 0 && localPoint.Y <= logicalHight)
            {
                // Copy is allowed only when the pointer lies within [0, logicalX] and [0,
                // logicalHight] and the margin window fits. Effect is assigned only when it
                // changes.
                if (evtArgs.Effect != DragDropEffects.Copy)
                {
                    evtArgs.Effect = DragDropEffects.Copy;
                }
            }
            else
            {
                // Any other position sets None, so the drop is refused and the cursor shows no
                // drop.
                if (evtArgs.Effect != DragDropEffects.None)
                {
                    evtArgs.Effect = DragDropEffects.None;
                }
            }
        }
        ///
        /// <summary>
        /// CreateSelectTool
        /// </summary>
        /// <param name="controller">controller</param>
        /// <returns>SelectTool</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public virtual SelectTool CreateSelectTool(DiagramController controller)
        {
            // Each factory rejects a null controller and returns the custom subclass.
            // RegisterStandardTools calls these, so an override can replace a tool type.
            if (controller == null)
            {
                throw new ArgumentNullException();
            }

            return new BaseSelectTool(controller);
        }
        ///
        /// <summary>
        /// CreateEllipseTool
        /// </summary>
        /// <param name="controller">controller</param>
        /// <returns>EllipseTool</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public virtual EllipseTool CreateEllipseTool(DiagramController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException();
            }

            // The string passed here is the name given to the ellipse tool.
            return new BaseEllipseTool(controller, "_CustomToolEllipse_");
        }

        ///
        /// <summary>
        /// CreateRectangleTool
        /// </summary>
        /// <param name="controller">controller</param>
        /// <returns>RectangleToolBase</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public virtual RectangleToolBase CreateRectangleTool(DiagramController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException();
            }

            // The string passed here is the name given to the rectangle tool.
            return new BaseRectangleTool(controller, "_CustomToolRectangle_");
        }

        ///
        /// <summary>
        /// CreateLineTool
        /// </summary>
        /// <param name="controller">controller</param>
        /// <returns>LineTool</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public virtual LineTool CreateLineTool(DiagramController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException();
            }

            // The string passed here is the name given to the line tool.
            return new BaseLineTool(controller, "_CustomToolLine_");
        }

        ///
        /// <summary>
        /// CreateTextTool
        /// </summary>
        /// <param name="controller">controller</param>
        /// <returns>TextTool</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public virtual TextTool CreateTextTool(DiagramController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException();
            }

            // The string passed here is the name given to the text tool.
            return new BaseTextTool(controller, "_CustomToolTextBox_");
        }

        ///
        /// <summary>
        /// CreateResizeTool
        /// </summary>
        /// <param name="controller">controller</param>
        /// <param name="nodeResizing">nodeResizing</param>
        /// <param name="handleHit">handleHit</param>
        /// <param name="toolPrevious">toolPrevious</param>
        /// <returns>ResizeTool</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public override ResizeTool CreateResizeTool(DiagramController controller, Node nodeResizing, BoxPosition handleHit, Tool toolPrevious)
        {
            // Only the controller and the previous tool are checked; nodeResizing is passed on as
            // given.
            if (controller == null || toolPrevious == null)
            {
                throw new ArgumentNullException();
            }

            return new BaseResizeTool(controller, nodeResizing, handleHit, toolPrevious);
        }
        ///
        /// <summary>
        /// CreateHandleMoveTool
        /// </summary>
        /// <param name="controller">controller</param>
        /// <param name="toolPrevious">toolPrevious</param>
        /// <param name="nodeHandleOwner">nodeHandleOwner</param>
        /// <param name="handleMoving">handleMoving</param>
        /// <returns>HandleMoveTool</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public override HandleMoveTool CreateHandleMoveTool(DiagramController controller, Tool toolPrevious, PathNode nodeHandleOwner, IHandle handleMoving)
        {
            // All four arguments must be non-null before the handle move tool is built.
            if (controller == null || toolPrevious == null || nodeHandleOwner == null || handleMoving == null)
            {
                throw new ArgumentNullException();
            }

            return new BaseHandleMoveTool(controller, toolPrevious, nodeHandleOwner, handleMoving);
        }
        ///
        /// <summary>
        /// CreateMoveTool
        /// </summary>
        /// <param name="controller">controller</param>
        /// <param name="toolPrevious">toolPrevious</param>
        /// <param name="nodeAdded">nodeAdded</param>
        /// <returns>MoveTool</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public override MoveTool CreateMoveTool(DiagramController controller, Tool toolPrevious, Node nodeAdded)
        {
            // nodeAdded is not checked and may be null when it reaches BaseMoveTool.
            if (controller == null || toolPrevious == null)
            {
                throw new ArgumentNullException();
            }

            return new BaseMoveTool(controller, toolPrevious, nodeAdded);
        }
        ///
        /// <summary>
        /// CreateLineSegmentTool
        /// </summary>
        /// <param name="controller">controller</param>
        /// <param name="toolPreceding">toolPreceding</param>
        /// <param name="nodePath">nodePath</param>
        /// <returns>LineSegmentTool</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public override LineSegmentTool CreateLineSegmentTool(DiagramController controller, Tool toolPreceding, PathNode nodePath)
        {
            // The preceding tool and the path node are both required, along with the controller.
            if (controller == null || toolPreceding == null || nodePath == null)
            {
                throw new ArgumentNullException();
            }

            return new BaseLineSegmentTool(controller, toolPreceding, nodePath);
        }

        #endregion

        #region Override
        /// <summary>
        /// OnMouseUp
        /// </summary>
        /// <param name="evtArgs">evtArgs</param>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        public override void OnMouseUp(MouseEventArgs evtArgs)
        {
            // The base class handles the mouse-up first, then the whole viewer is refreshed.
            // Viewer must be a BaseDiagram or the cast throws.
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // OnMouseUp
            base.OnMouseUp(evtArgs);

            ((BaseDiagram)Viewer).Refresh();
        }
        #endregion

        #region protected virtual method
        ///
        /// <summary>
        /// RegisterStandardTools
        /// Registers the default tool.
        /// </summary>
        ///
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        protected override void RegisterStandardTools()
        {
            // Create and register standard tools
            RegisterTool(CreateSelectTool(this));
            // Only these five tools are registered here; the base registration is not called, so
            // resize, move and other tools come from the Create overrides when the base requests
            // them.
            RegisterTool(CreateLineTool(this));
            RegisterTool(CreateEllipseTool(this));
            RegisterTool(CreateRectangleTool(this));
            RegisterTool(CreateTextTool(this));
        }

        ///
        /// <summary>
        /// CreateGroupForSelectionList
        /// </summary>
        /// 
        /// <returns>PseudoGroup</returns>
        ///
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        protected override PseudoGroup CreateGroupForSelectionList()
        {
            // nodeCollection
            NodeCollection nodeCollection = new NodeCollection();
            // add
            nodeCollection.AddRange(SelectionList);
            // Comparison method
            IComparer iComparer = new ZOrderComparer();
            // sort
            nodeCollection.Sort(iComparer);

            // this loop remove inviisble nodes from the group collection
            foreach (Node node in SelectionList)
            {
                // Remove
                if (node.Visible == false)
                {
                    // Invisible nodes are removed after sorting, so the group keeps the remaining
                    // nodes in z-order.
                    nodeCollection.Remove(node);
                }
            }

            // The pseudo group contains only the visible selected nodes, in the order
            // ZOrderComparer gives.
            return new PseudoGroup(nodeCollection);
        }

        ///
        /// <summary>
        /// Generate a shape without selecting multiple selected parts if more than two parts are selected.
        /// </summary>
        /// <param name="evtArgs">evtArgs</param>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        protected override void Document_NodeCollectionChanged(CollectionExEventArgs evtArgs)
        {
            // Falls back to the base handling unless this is a non-empty insert into a Model that
            // does not come from undo or redo.
            if (evtArgs.ChangeType != CollectionExChangeType.Insert || !(evtArgs.Owner is Model) || m_bUndoOrRedo ||
                evtArgs.Elements.Count <= 0)
            {
                base.Document_NodeCollectionChanged(evtArgs);
                return;
            }

            // nodeCollection
            NodeCollection nodeCollection = new NodeCollection();
            // add
            nodeCollection.AddRange(evtArgs.Elements);

            int selectCount = nodeCollection.Count;
            // Only the first inserted node decides whether pair handling applies, and only parts
            // and BaseText nodes carry a Pair.
            bool flagConvert = nodeCollection[0] is IBasePartsShapeIF || nodeCollection[0] is BaseText;
            Node pairNode = null;
            if (flagConvert)
            {
                if (nodeCollection[0] is IBasePartsShapeIF)
                {
                    pairNode = ((IBasePartsShapeIF) nodeCollection[0]).Pair;
                }
                else
                {
                    pairNode = ((BaseText) nodeCollection[0]).Pair;
                }
            }

            // Q_3727
            bool dragFlag = ((BaseDiagram) Viewer).IsDragging;

            // Example: inserting a part and its paired text together (a count of 2) removes the
            // pair, so the part alone becomes selected.
            if (selectCount == 2 & flagConvert && nodeCollection.Contains(pairNode))
            {
                // If more than two parts are selected, 
                // Make a multi-select part shape.
                // Q_3727 added
                nodeCollection.Remove(pairNode);
            }
            // Q_3727
            else if (dragFlag)
            {
                // While the viewer is dragging, everything after the first inserted node is
                // dropped from the new selection.
                Node addNode = nodeCollection.First;
                nodeCollection.Clear();
                nodeCollection.Add(addNode);
            }

            selectCount = nodeCollection.Count;
            for (int i = 0; i < selectCount; i++)
            {
                // Every node that will be selected gets this Tag, replacing any earlier Tag value.
                nodeCollection[i].Tag = "[DropFlag]ClearAdd";
            }

            // The selection is replaced outright and the base handler is not called on this path.
            SelectionList.Clear();
            SelectionList.AddRange(nodeCollection);
        }

        ///
        /// <summary>
        /// GetSelectedNodesBoundingRect
        /// </summary>
        /// <param name="nodes">nodes</param>
        /// <returns>RectangleF</returns>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        protected override RectangleF GetSelectedNodesBoundingRect(ICollection nodes)
        {
            // Only a one-element collection can get the widened bounds; every other case uses the
            // base calculation.
            IEnumerator enumerator = nodes.GetEnumerator();

            if (nodes.Count != 1 || enumerator == null)
            {
                return base.GetSelectedNodesBoundingRect(nodes);
            }

            // node for get
            if (enumerator.MoveNext() != true)
            {
                return base.GetSelectedNodesBoundingRect(nodes);
            }

            // Widening applies only when that single node is a part whose Pair is a BaseText.
            IBasePartsShapeIF node = enumerator.Current as IBasePartsShapeIF;
            if (node == null || !(node.Pair is BaseText))
            {
                return base.GetSelectedNodesBoundingRect(nodes);

            }

            // object
            Node[] objects = new Node[] { node as Node, node.Pair };

            // Rectangle
            return base.GetSelectedNodesBoundingRect(objects);
        }

        ///
        /// <summary>
        /// GetLocalPoint
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="eX">eX</param>
        /// <param name="eY">eY</param>
        ///<created>2017/SEP/21</created>
        ///<changed>2017/SEP/21</changed>
        protected virtual PointF GetLocalPoint(Node node, int eX, int eY)
        {
            // PointF
            PointF localPoint = PointF.Empty;

            // Mouse position
            POINTNATIVE point = new POINTNATIVE(eX, eY);

            //STEP1 mapping location
            NativeMethods.ScreenToClient(((BaseDiagram) Viewer).Handle, ref point);

            // These are client pixel coordinates of the viewer, not yet model units.
            localPoint = new PointF(point.X, point.Y);

            //STEP2 snap to the grid for units that move on the grid
            if (((IBaseShapeIF)node).BizService != null &&
                ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.MoveGridgUnit)
            {
                // Snapping happens in client space, before conversion, and only when the node has
                // a BizService whose unit info asks for grid movement.
                localPoint = View.Grid.GetNearestGridPoint(localPoint);
            }

            //STEP3 mapping model location
            localPoint = ConvertToModelCoordinates(localPoint);

            // PointF
            return localPoint;
        }
        #endregion
    }
    #endregion
}
