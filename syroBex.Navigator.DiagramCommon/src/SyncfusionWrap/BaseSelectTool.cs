/*
 * Extends the Syncfusion diagram select tool so that mouse clicks, rubber-band drags and
 * drag-enter events build a selection that respects groups, paired nodes and the slot selection of
 * unit bitmaps. Mouse-down and PerformMove feed UpdateSelection, which uses
 * GetSelectedNodesUnderMouse and AdjustSelectionList to decide what leaves and joins
 * Controller.SelectionList. UpdateSelectionToEXE and PreserveGroup then widen that list with
 * related nodes and collapse complete groups. The rubber-band overload routes its result through
 * UpdateSelectGroupNode in the same spirit. All of these read and change the controller's shared
 * selection list and Controller.MouseLocation, which is why PerformMove sets MouseLocation before
 * UpdateSelection reads it.
 */
namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// BaseSelectTool has functions to override in order to prevent the default function.
    /// </summary>
    public class BaseSelectTool : Syncfusion.Windows.Forms.Diagram.SelectTool
    {
        #region Properies
        /// <summary>
        /// Obtains UtilitiesManager of BaseModel class.
        /// </summary>
        public BaseUtilities UtilitiesManager
        {
            // Returns null when the controller's model isn't a BaseModel. GetNodeUnderMouse,
            // GetSelectedNodesUnderMouse, AdjustSelectionList and UpdateSelectionToEXE call
            // members on the result directly, so those paths rely on the model being a BaseModel.
            get
            {
                // If Model is BaseModel, UtilitiesManager is returned.
                // If Model isn't BaseModel, null is returned.
                BaseUtilities utilitiesManager = null;
                BaseModel model = Controller.Model as BaseModel;
                if (null != model)
                {
                    utilitiesManager = model.UtilitiesManager;
                }

                return utilitiesManager;
            }
        }
        #endregion
        #region Field
        /// <summary>true if the action is break.</summary>
        private bool m_IsActionBreak;
        #endregion
        #region Constructor and Destructor
        /// <summary>
        /// Initializes a new instance of the BaseSelectTool class with the defaults.
        /// </summary>
        /// <param name="controller">Specifies the controller that can be obtained to access all top level objects.</param>
        public BaseSelectTool(Syncfusion.Windows.Forms.Diagram.DiagramController controller)
            : base(controller)
        {
            // This check runs after the base constructor has already been called with the
            // controller.
            if (null == controller)
            {
                throw new System.ArgumentNullException();
            }
        }

        /// <summary>
        /// Initializes a new instance of the BaseSelectTool class with the specified selection mode.
        /// </summary>
        /// <param name="controller">Specifies the controller that can be obtained to access all top level objects.</param>
        /// <param name="selectMode">Specifies the current selection mode.</param>
        public BaseSelectTool(Syncfusion.Windows.Forms.Diagram.DiagramController controller, Syncfusion.Windows.Forms.Diagram.SelectMode selectMode)
            : base(controller, selectMode)
        {
            // As in the other constructor, the null check follows the base call.
            if (null == controller)
            {
                throw new System.ArgumentNullException();
            }
        }
        #endregion
        #region Overriden Methods
        /// <summary>
        /// Occurs when the mouse pointer is dragged into the model's boundary.
        /// </summary>
        /// <param name="evtArgs">Specifies the event arguments containing the drag-and-drop data.</param>
        /// <returns>The Move tool.</returns>
        public override Syncfusion.Windows.Forms.Diagram.Tool ProcessDragEnter(System.Windows.Forms.DragEventArgs evtArgs)
        {
            if (null == evtArgs)
            {
                throw new System.ArgumentNullException();
            }

            // Before parts are moving, we clear the slotIndex which is currently selectedlotIndex of QnXBitmap.
            // If selectedlotIndex isn't cleared, the new moving parts are not generated with a right connection.
            foreach (Syncfusion.Windows.Forms.Diagram.Node node in Controller.SelectionList)
            {
                // Only the first selected unit bitmap found with a selected slot (index other than
                // -1) is reset. The break ends the scan after that one bitmap.
                if (node is QnXSyncfusionWrap.QnXBaseUnitBitmap)
                {
                    QnXSyncfusionWrap.QnXBaseUnitBitmap unitBitmap = node as QnXSyncfusionWrap.QnXBaseUnitBitmap;
                    if (unitBitmap.SelectedSlotIndex != -1)
                    {
                        unitBitmap.SelectedSlot.Selected = false;
                        unitBitmap.SelectedSlotIndex = -1;
                        break;
                    }
                }
            }

            // if the ControlDragDrop option has been chosen while drag and dropping shapes
            Syncfusion.Windows.Forms.Diagram.Tool retVal = base.ProcessDragEnter(evtArgs);
            // base.ProcessDragEnter runs first. When it leaves the tool idle (InAction false),
            // Move is queued and the drag is handed to PerformDrag, and the move tool it builds
            // replaces the base result as the returned tool.
            if (!InAction)
            {
                ToolToActivate = Syncfusion.Windows.Forms.Diagram.SingleActionTools.Move;
                retVal = PerformDrag(evtArgs);
            }

            return retVal;
        }
        #region Mouse Processing (Up, Move, Down)
        /// <summary>
        /// Occurs when the left mouse button is released.
        /// </summary>
        /// <param name="evtArgs">Information about the mouse event.</param>
        /// <remarks>MouseUp trigger should be ignored for action to activate.</remarks>
        public override Syncfusion.Windows.Forms.Diagram.Tool ProcessMouseUp(System.Windows.Forms.MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }
            CanRender = false;

            Syncfusion.Windows.Forms.Diagram.Tool retVal = base.ProcessMouseUp(evtArgs);

            // Pairs of effective node is added to SelectionList.
            Syncfusion.Windows.Forms.Diagram.NodeCollection selectionList = Controller.SelectionList;
            // Partner completion runs only for multi-selections. A selected IBasePartsShapeIF
            // whose non-null Pair is unselected, or a selected BaseText whose Pair is unselected,
            // has that partner queued. Example: with selection {shape S, text T}, where S.Pair = P
            // is unselected and T.Pair = S, only P is queued.
            if (1 < selectionList.Count)
            {
                // Partners are gathered in a separate collection and appended after the loop, so
                // SelectionList is not changed while it is being enumerated.
                Syncfusion.Windows.Forms.Diagram.NodeCollection nodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
                foreach (Syncfusion.Windows.Forms.Diagram.Node node in selectionList)
                {
                    if ((node is IBasePartsShapeIF) || (node is BaseText))
                    {
                        // For a node implementing IBasePartsShapeIF, the interface Pair is what
                        // gets queued. If that node is also a BaseText, its BaseText Pair must be
                        // unselected as well before anything is queued.
                        if ((!(node is IBasePartsShapeIF)) || (null != ((IBasePartsShapeIF)node).Pair))
                        {
                            if ((!(node is IBasePartsShapeIF)) || (!selectionList.Contains(((IBasePartsShapeIF)node).Pair)))
                            {
                                if ((!(node is BaseText)) || (!selectionList.Contains((node as BaseText).Pair)))
                                {
                                    if (node is IBasePartsShapeIF)
                                    {
                                        nodes.Add(((IBasePartsShapeIF)node).Pair);
                                    }
                                    else if (node is BaseText)
                                    {
                                        nodes.Add((node as BaseText).Pair);
                                    }
                                }
                            }
                        }
                    }
                }

                Controller.SelectionList.AddRange(nodes);
            }

            return retVal;
        }

        /// <summary>
        /// Occurs when the mouse pointer is moved over the screen surface.
        /// </summary>
        /// <param name="evtArgs">Information about the mouse event.</param>
        public override Syncfusion.Windows.Forms.Diagram.Tool ProcessMouseMove(System.Windows.Forms.MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }
            Syncfusion.Windows.Forms.Diagram.Tool retVal = base.ProcessMouseMove(evtArgs);
            // Extra work happens only while mouse tracking is on, no action is running and two or
            // more nodes are selected. CurrentPoint is converted to model coordinates before
            // CanActivateMoveTool receives it.
            if (Controller.MouseTrackingEnabled)
            {
                if ((!InAction) && (1 < Controller.SelectionList.Count))
                {
                    // Because MouseLocation isn't set, it was processed to obtain point.
                    System.Drawing.PointF modelPos = CurrentPoint;
                    modelPos = Controller.ConvertToModelCoordinates(modelPos);
                    CanActivateMoveTool(modelPos);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Occurs when a mouse button is pressed while the mouse pointer is over the screen surface.
        /// </summary>
        /// <param name="evtArgs">Information about the mouse event.</param>
        public override Syncfusion.Windows.Forms.Diagram.Tool ProcessMouseDown(System.Windows.Forms.MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }
            // Clearing the flag at every press means an Abort from an earlier gesture cannot
            // suppress the mouse-down replay of a later PerformMove.
            m_IsActionBreak = false;

            if (Controller.MouseTrackingEnabled)
            {
                if (!this.InAction)
                {
                    // Check receives the model-space press point only for a left press when no
                    // action is running and no single-action tool is queued. It runs before
                    // base.ProcessMouseDown.
                    if (Syncfusion.Windows.Forms.Diagram.SingleActionTools.None == this.ToolToActivate)
                    {
                        // Mouse button is pressed.
                        if (System.Windows.Forms.MouseButtons.Left == evtArgs.Button)
                        {
                            // Because MouseLocation isn't set, it was processed to obtain point.
                            System.Drawing.PointF pt = Controller.ConvertToModelCoordinates(new System.Drawing.Point(evtArgs.X, evtArgs.Y));
                            Check(pt);
                        }
                    }
                }
            }

            Syncfusion.Windows.Forms.Diagram.Tool retVal = base.ProcessMouseDown(evtArgs);
            // When the base hands control to a different tool type, that tool is returned at once
            // and the custom selection handling below is skipped.
            if (!(retVal is BaseSelectTool))
            {
                return retVal;
            }
            // In case of Ctrl key is pressed, it is cancelled to catch a part underTool to connect with appointed position.
            if ((System.Windows.Forms.Keys.Control == System.Windows.Forms.Control.ModifierKeys) && System.Windows.Forms.MouseButtons.Left == System.Windows.Forms.Control.MouseButtons)
            {
                // ModifierKeys is compared for equality, so this matches Ctrl on its own only.
                // Ctrl+Shift or Ctrl+Alt falls through to the selection code below; the same
                // exact-match rule applies to every Ctrl test in this class.
                return retVal;
            }

            // Otherwise, it is caught a part under Mouse
            Controller.Model.BeginUpdate();
            // BeginUpdate sits before the try and EndUpdate sits in finally, so every path out of
            // the block, including an exception, closes the update batch opened on the model.
            try
            {
                Syncfusion.Windows.Forms.Diagram.NodeCollection selectionList = Controller.SelectionList;
                int selectionCount = selectionList.Count;

                System.Drawing.PointF modelPos = Controller.ConvertToModelCoordinates(new System.Drawing.PointF((float)evtArgs.X, (float)evtArgs.Y));
                Syncfusion.Windows.Forms.Diagram.NodeCollection listNodeUnderMouse = Controller.GetAllNodesAtPoint(Controller.Model, modelPos, true);
                int listNodeUnderMouseCount = listNodeUnderMouse.Count;
                // GetNodeUnderMouse reduces the hit list to one node, returning null when the list
                // is empty. When a BaseGroup heads the list, it picks between the group and the
                // second hit.
                Syncfusion.Windows.Forms.Diagram.Node nodeUnderMouse = GetNodeUnderMouse(modelPos, listNodeUnderMouse);

                // When R buton of Mouse is pushed, a part under Tool is selected with high priority.
                if (nodeUnderMouse is QnXSyncfusionWrap.QnXBaseUnitBitmap)
                {
                    if (System.Windows.Forms.MouseButtons.Right == System.Windows.Forms.Control.MouseButtons)
                    {
                        // Right-press on a unit bitmap is handled when the bitmap is unselected or
                        // is the sole selection. Example: with selection {A} and no slot on A,
                        // right-pressing A leaves isUpdateSelectionList false and nothing changes.
                        // If A has slot 3 selected, UpdateSelection runs and the slot under the
                        // pointer is selected.
                        if ((!selectionList.Contains(nodeUnderMouse)) ||
                            (selectionList.Contains(nodeUnderMouse) && 1 == selectionCount))
                        {
                            QnXSyncfusionWrap.QnXBaseUnitBitmap unitBitmap = nodeUnderMouse as QnXSyncfusionWrap.QnXBaseUnitBitmap;
                            bool isUpdateSelectionList = false;
                            if (1 == selectionCount && -1 == unitBitmap.SelectedSlotIndex)
                            {
                                if (!selectionList.Contains(nodeUnderMouse))
                                {
                                    isUpdateSelectionList = true;
                                }
                            }
                            else
                            {
                                isUpdateSelectionList = true;
                            }

                            if (isUpdateSelectionList)
                            {
                                // When selection is changed, selectionList in Tool needs to be updated.
                                UpdateSelection();

                                // UpdateSelection hit-tests at Controller.MouseLocation. The slot,
                                // however, is looked up at modelPos, the converted press point,
                                // and SetSelectedSlot receives whatever index that lookup returns.
                                int slotIndex = unitBitmap.GetSlotIndexAtPoint(modelPos, true);
                                unitBitmap.SetSelectedSlot(slotIndex);
                            }
                        }
                    }
                }

                // Click-to-replace applies when something is selected or hit and the picked node
                // isn't already selected. Example: with two nodes selected, pressing an unselected
                // third clears the slot of the first old bitmap that has one, empties the list,
                // and leaves the third node as the only selection.
                if ((0 != selectionCount + listNodeUnderMouseCount) && (!selectionList.Contains(nodeUnderMouse)))
                {
                    // Selection is cleared when nodes aren't selected in case of clicking.
                    if (0 < selectionCount)
                    {
                        foreach (Syncfusion.Windows.Forms.Diagram.Node node in selectionList)
                        {
                            if (node is QnXSyncfusionWrap.QnXBaseUnitBitmap)
                            {
                                QnXSyncfusionWrap.QnXBaseUnitBitmap unitBitmap = node as QnXSyncfusionWrap.QnXBaseUnitBitmap;
                                if (unitBitmap.SelectedSlotIndex != -1)
                                {
                                    unitBitmap.ClearSelectedSlot();
                                    break;
                                }
                            }
                        }
                        selectionList.Clear();
                    }

                    // An empty hit list leaves nodeUnderMouse null, so nothing is added.
                    if (0 < listNodeUnderMouseCount)
                    {
                        selectionList.Add(nodeUnderMouse);
                    }
                }
            }
            finally
            {
                Controller.Model.EndUpdate();
            }

            return retVal;
        }

        /// <summary>
        /// Abort the diagramming operation and return to the NullTool.
        /// </summary>
        public override Syncfusion.Windows.Forms.Diagram.Tool Abort()
        {
            Syncfusion.Windows.Forms.Diagram.Tool ret = base.Abort();
            // The flag is set after the base abort returns. The next PerformMove then creates its
            // move tool without replaying the mouse-down, unless a mouse-down clears the flag
            // first.
            m_IsActionBreak = true;
            return ret;
        }
        #endregion
        #region Virtual Function
        /// <summary>
        /// Performs the drag action.
        /// </summary>
        /// <param name="evtArgs">Information about the drag and drop event.</param>
        protected override Syncfusion.Windows.Forms.Diagram.Tool PerformDrag(System.Windows.Forms.DragEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }
            Syncfusion.Windows.Forms.Diagram.Node nodeUnderMouse = null;

            // When temporary nodeCollectin is vacant, moving action is not done
            BaseModel model = Controller.Model as BaseModel;
            if (null != model)
            {
                Syncfusion.Windows.Forms.Diagram.NodeCollection temp_NodeCollection = model.TempNodeCollection;
                if (null != temp_NodeCollection)
                {
                    nodeUnderMouse = temp_NodeCollection.First;
                }
            }

            Syncfusion.Windows.Forms.Diagram.Tool tool = Controller.CreateMoveTool(Controller, this, nodeUnderMouse);
            // The new move tool receives the same drag-enter event so it starts tracking the drag
            // immediately, and the caller makes it the active tool.
            tool.ProcessDragEnter(evtArgs);

            return tool;
        }

        /// <summary>
        /// Returns whether endPoint Move should be done or not.
        /// </summary>
        /// <param name="ptCurrent">Specifies a cursor point at the time a mouse button goes down.</param>
        /// <remarks>EndPoint Move of connector is not done when multi-selection list is chosen.</remarks>
        protected override bool CanActivateEndPointMoveTools(System.Drawing.PointF ptCurrent)
        {
            bool retVal = false;

            // When two or more nodes are selected, connector should not be moved by EndPointMoveTool.
            if (1 >= Controller.SelectionList.Count)
            {
                // With two or more selected nodes the base is never asked and false is returned,
                // so connector end points can't be dragged. With zero or one selected node the
                // base decides.
                retVal = base.CanActivateEndPointMoveTools(ptCurrent);
            }


            return retVal;
        }
        /// <summary>
        /// Perform the drag operation.
        /// </summary>
        /// <param name="evtArgs">Specifies the mouse event arguments associated with the move operation.</param>
        protected override Syncfusion.Windows.Forms.Diagram.Tool PerformMove(System.Windows.Forms.MouseEventArgs evtArgs)
        {
            // Because console window appears when mouse moves, cursor position is obtained.
            System.Drawing.Point tempPoint = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
            // The pointer's screen position is captured first. MouseLocation is then set from the
            // event point in model coordinates, because UpdateSelection and the helpers it calls
            // hit-test against Controller.MouseLocation.
            Controller.MouseLocation = Controller.ConvertToModelCoordinates(new System.Drawing.PointF((float)evtArgs.X, (float)evtArgs.Y));

            // Group is selected in the case of grouping.
            Syncfusion.Windows.Forms.Diagram.Node selectNode = UpdateSelection();

            // The node returned by UpdateSelection may be null, a clicked node, or a parent group
            // when all its children ended up selected. That node is what the move tool drags.
            Syncfusion.Windows.Forms.Diagram.MoveTool retval = Controller.CreateMoveTool(Controller, this, selectNode);
            if (false == m_IsActionBreak)
            {
                // The information isn't set to m_UndoNode due to mouse-wheel.
                System.Drawing.Point cursorPoint = ((Controller.Viewer as System.Windows.Forms.Control)).PointToClient(tempPoint);
                // The mouse-down is replayed on the move tool only when no Abort is pending and
                // the event coordinates equal the current cursor position in viewer client
                // coordinates. Example: an event at (120,80) with the cursor still at client
                // (120,80) is forwarded; with the cursor now at (121,80) it is not.
                if (evtArgs.X == cursorPoint.X && evtArgs.Y == cursorPoint.Y)
                {
                    retval.ProcessMouseDown(evtArgs);
                }
            }

            // Clearing the flag here means one Abort suppresses at most one replay.
            m_IsActionBreak = false;
            return retval;
        }

        /// <summary>
        /// Rubberband selection area.
        /// </summary>
        /// <param name="rectSelection">Area to be selected.</param>
        protected override void UpdateSelection(System.Drawing.RectangleF rectSelection)
        {
            Syncfusion.Windows.Forms.Diagram.NodeCollection selectionList = Controller.SelectionList;
            Syncfusion.Windows.Forms.Diagram.NodeCollection tempNodesToSelect = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
            Syncfusion.Windows.Forms.Diagram.NodeCollection tempNodesToDeselect = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
            Syncfusion.Windows.Forms.Diagram.NodeCollection modelNodes = Controller.Model.Nodes;
            Syncfusion.Windows.Forms.Diagram.NodeCollection nodesInSelectRect = new Syncfusion.Windows.Forms.Diagram.NodeCollection();

            // Only a zero-by-zero rectangle returns early. A rectangle with just one zero side
            // still runs the full search.
            if (rectSelection.Size == System.Drawing.SizeF.Empty)
            {
                return;
            }

            foreach (Syncfusion.Windows.Forms.Diagram.Node node in modelNodes)
            {
                System.Drawing.RectangleF rectBounds = (node as Syncfusion.Windows.Forms.Diagram.IUnitIndependent).GetBoundingRectangle(Syncfusion.Windows.Forms.Diagram.MeasureUnits.Pixel, false);
                // A top-level node is collected only when its pixel bounding box lies wholly
                // inside the rectangle. Groups that are only partly covered are then searched
                // child by child.
                if (rectSelection.Contains(rectBounds))
                {
                    nodesInSelectRect.Add(node);
                }
                else if (node is BaseGroup)
                {
                    BaseGroup grp = node as BaseGroup;
                    for (int index = 0; index < grp.ChildCount; index++)
                    {
                        Syncfusion.Windows.Forms.Diagram.Node childNode = grp.GetChild(index);
                        System.Drawing.RectangleF childRect = (childNode as Syncfusion.Windows.Forms.Diagram.IUnitIndependent).GetBoundingRectangle(Syncfusion.Windows.Forms.Diagram.MeasureUnits.Pixel, false);
                        // Only the child's top-left corner is passed through its parents'
                        // transformations. The child's untransformed size is then paired with that
                        // moved corner for the containment test.
                        System.Drawing.Drawing2D.Matrix parentMatrix = Syncfusion.Windows.Forms.Diagram.HandlesHitTesting.GetParentsTransformations(childNode , false);
                        System.Drawing.PointF[] pt = { childRect.Location };
                        parentMatrix.TransformPoints(pt);
                        System.Drawing.RectangleF rectTransform = new System.Drawing.RectangleF(pt[0], childRect.Size);

                        if (rectSelection.Contains(rectTransform))
                        {
                            nodesInSelectRect.Add(childNode);
                            // With Ctrl alone held, catching a child of an already selected group
                            // queues the group itself for deselection, so the child can take its
                            // place.
                            if (System.Windows.Forms.Keys.Control == System.Windows.Forms.Control.ModifierKeys)
                            {
                                if (selectionList.Contains(grp) && !tempNodesToDeselect.Contains(grp))
                                {
                                    tempNodesToDeselect.Add(grp);
                                }
                            }
                        }
                    }
                }
            }

            foreach (Syncfusion.
                Windows.Forms.Diagram.Node node in nodesInSelectRect)
            {
                // Every unit bitmap inside the rectangle has its slot index reset to -1. This
                // happens before ExcludeNonSelectableNodes filters the set.
                if (node is QnXSyncfusionWrap.QnXBaseUnitBitmap)
                {
                    (node as QnXSyncfusionWrap.QnXBaseUnitBitmap).SelectedSlotIndex = -1;
                }
            }

            Syncfusion.Windows.Forms.Diagram.SelectTool.ExcludeNonSelectableNodes(nodesInSelectRect);

            // If Ctrl key is pressed, the selection rectangle will toggle its selection.
            if (System.Windows.Forms.Keys.Control != System.Windows.Forms.Control.ModifierKeys)
            {
                // Without Ctrl alone, the whole current selection is queued for removal, so the
                // rectangle replaces the selection. The loop below unqueues nodes that lie inside
                // the rectangle.
                tempNodesToDeselect.AddRange(selectionList);
            }

            foreach (Syncfusion.Windows.Forms.Diagram.Node node in nodesInSelectRect)
            {
                if (!selectionList.Contains(node))
                {
                    // Part or group is selected with LB_DRAG.
                    tempNodesToSelect.Add(node);
                    BaseGroup baseGroup = node as BaseGroup;
                    if (baseGroup != null)
                    {
                        // Children of the group are deselected in the case of Control is pressed.
                        if (System.Windows.Forms.Keys.Control == System.Windows.Forms.Control.ModifierKeys)
                        {
                            // Ctrl-selecting a group queues any of its currently selected direct
                            // children for removal.
                            foreach (Syncfusion.Windows.Forms.Diagram.Node grouepNode in baseGroup.Nodes)
                            {
                                if (selectionList.Contains(grouepNode))
                                {
                                    tempNodesToDeselect.Add(grouepNode);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A node that is already selected and inside the rectangle is taken off the
                    // deselect queue, so it stays selected in either mode.
                    tempNodesToDeselect.Remove(node);
                }
            }
            // Groups whose children would all end up selected are swapped in for those children
            // before the queues are applied.
            UpdateSelectGroupNode(ref tempNodesToSelect, ref tempNodesToDeselect);

            // selectionList is changed.
            selectionList.Remove(tempNodesToDeselect);
            // Removal is applied before addition, so a node present in both queues ends up
            // selected.
            selectionList.AddRange(tempNodesToSelect);
        }

        /// <summary>
        /// Param nodesToSelect should info of selected nodes.
        /// Param nodesToDeselect should info of deselected nodes.
        /// </summary>
        protected void UpdateSelectGroupNode(ref Syncfusion.Windows.Forms.Diagram.NodeCollection nodesToSelect, ref Syncfusion.Windows.Forms.Diagram.NodeCollection nodesToDeselect)
        {
            // New selection list
            Syncfusion.Windows.Forms.Diagram.NodeCollection nodesNewSelection = new Syncfusion.Windows.Forms.Diagram.NodeCollection(Controller.SelectionList, false);
            // The projected selection is the current list plus nodesToSelect minus
            // nodesToDeselect. Grouping decisions are made against this projection, not the live
            // list.
            nodesNewSelection.AddRange(nodesToSelect);
            nodesNewSelection.Remove(nodesToDeselect);
            // List of nodes' group
            Syncfusion.Windows.Forms.Diagram.NodeCollection nodesGroup = new Syncfusion.Windows.Forms.Diagram.NodeCollection();

            foreach (Syncfusion.Windows.Forms.Diagram.Node node in nodesNewSelection)
            {
                // Only nodes whose Parent is a BaseGroup matter. nodesGroup ensures each group is
                // examined once, even when several of its children are in the projection.
                BaseGroup nodeGroup = node.Parent as BaseGroup;

                if (null != nodeGroup)
                {
                    //first time add this group to list
                    if (null != nodeGroup && !nodesGroup.Contains(nodeGroup))
                    {

                        nodesGroup.Add(nodeGroup);
                        bool isAllNodesInSelectionList = true;
                        //nodes group that have existed in selection list
                        Syncfusion.Windows.Forms.Diagram.NodeCollection existingNodesGroup = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
                        //nodes group that will be added to selection list
                        Syncfusion.Windows.Forms.Diagram.NodeCollection addedNodesGroup = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
                        foreach (Syncfusion.Windows.Forms.Diagram.Node childNode in nodeGroup.Nodes)
                        {
                            // Any child missing from the projection ends the scan and leaves that
                            // group untouched.
                            if (!nodesNewSelection.Contains(childNode))
                            {
                                isAllNodesInSelectionList = false;
                                break;
                            }
                            else if (Controller.SelectionList.Contains(childNode))
                            {
                                existingNodesGroup.Add(childNode);
                            }
                            else if (nodesToSelect.Contains(childNode))
                            {
                                addedNodesGroup.Add(childNode);
                            }

                        }

                        // Example: group G has children a and b, a is selected and the rectangle
                        // adds b. The projection holds both, so a is queued for deselection, b is
                        // dropped from nodesToSelect and G is queued instead. Both ref collections
                        // are changed in place for the caller.
                        if (isAllNodesInSelectionList)
                        {
                            nodesToDeselect.AddRange(existingNodesGroup);
                            nodesToSelect.Remove(addedNodesGroup);
                            nodesToSelect.Add(nodeGroup);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the control-point move tool for a particular line segment.
        /// </summary>
        /// <param name="evtArgs">Specifies the mouse event arguments associated with the move operation.</param>
        protected override Syncfusion.Windows.Forms.Diagram.Tool PerformHandleMove(System.Windows.Forms.MouseEventArgs evtArgs)
        {
            Syncfusion.Windows.Forms.Diagram.Tool tool = this;

            System.Drawing.PointF ptCurrent = CurrentPoint;
            ptCurrent = Controller.ConvertToModelCoordinates(ptCurrent);
            // The base handle move runs only when an end-point or control-point tool could start
            // at the model-space current point; otherwise this tool stays active. With several
            // nodes selected, only the control-point check can pass, because end-point moves are
            // refused then.
            if (CanActivateEndPointMoveTools(ptCurrent) || CanActivateControlPointMoveTools(ptCurrent))
            {
                tool = base.PerformHandleMove(evtArgs);
            }

            return tool;
        }
        #endregion
        #region Non Virtual Function
        /// <summary>
        /// Get node located mouse position from NodeCollection.
        /// </summary>
        /// <returns>Return Node.</returns>
        protected virtual Syncfusion.Windows.Forms.Diagram.Node GetNodeUnderMouse(System.Drawing.PointF mouseLocation, Syncfusion.Windows.Forms.Diagram.NodeCollection lstNodeUnderMouse)
        {
            // Preserving the node currently under the mouse to perform drag on it.
            Syncfusion.Windows.Forms.Diagram.Node nodeUnderMouse = null;
            // Zero hits return null and one hit returns that node. With several hits the first is
            // kept unless it is a BaseGroup. A group wins when the mouse is on its label rectangle
            // and the second hit isn't selected, or when the group is already selected; otherwise
            // the second hit is used.
            if (1 == lstNodeUnderMouse.Count)
            {
                nodeUnderMouse = lstNodeUnderMouse.First;
            }
            else if ((1 < lstNodeUnderMouse.Count))
            {
                BaseGroup group = lstNodeUnderMouse.First as BaseGroup;
                if (null == group)
                {
                    nodeUnderMouse = lstNodeUnderMouse.First;
                }
                else
                {
                    bool isMouseOnLabelRect = UtilitiesManager.IsMouseOnLabelRect(group, Controller.MouseLocation);
                    // && binds tighter than ||, so an already selected group is chosen whatever
                    // the label test says.
                    if (!Controller.SelectionList.Contains(lstNodeUnderMouse[1]) && isMouseOnLabelRect ||
                        (Controller.SelectionList.Contains(group)))
                    {
                        nodeUnderMouse = group;
                    }
                    else
                    {
                        nodeUnderMouse = lstNodeUnderMouse[1];
                    }
                }
            }

            return nodeUnderMouse;
        }

        /// <summary>
        /// Get selected points list located mouse position from current selection list.
        /// </summary>
        /// <returns>Return point list.</returns>
        protected virtual Syncfusion.Windows.Forms.Diagram.NodeCollection GetSelectedNodesUnderMouse()
        {
            var nodeSelections = Controller.SelectionList;
            var nodeUnderMouses = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
            foreach (Syncfusion.Windows.Forms.Diagram.Node node in nodeSelections)
            {
                // Each selected node is hit-tested with the mouse location converted by
                // GetLocalPoint into its parent's local space, so group children are tested in
                // their own coordinate frame.
                var mouseLocation = base.GetLocalPoint(node.Parent as Syncfusion.Windows.Forms.Diagram.Node, Controller.MouseLocation);
                if (node.ContainsPoint(mouseLocation))
                {
                    // A hit counts in three cases only: a group hit on its label, a group child
                    // hit away from that group's label, or a node that is neither a group nor a
                    // group child. A group hit outside its label, or a child hit on its parent's
                    // label, is therefore left out.
                    if (node is BaseGroup && UtilitiesManager.IsMouseOnLabelRect(node as BaseGroup, Controller.MouseLocation))
                    {
                        nodeUnderMouses.Add(node);
                    }
                    else if (node.Parent is BaseGroup && !UtilitiesManager.IsMouseOnLabelRect(node.Parent as BaseGroup, Controller.MouseLocation))
                    {
                        nodeUnderMouses.Add(node);
                    }
                    else if (!(node is BaseGroup) && !(node.Parent is BaseGroup))
                    {
                        nodeUnderMouses.Add(node);
                    }
                }
            }

            return nodeUnderMouses;
        }

        /// <summary>
        /// When control key is pressed, handle remove corresponding node from selection list and vice versa
        /// </summary>
        protected virtual void AdjustSelectionList(Syncfusion.Windows.Forms.Diagram.NodeCollection lstNodeUnderMouse,
                                            ref Syncfusion.Windows.Forms.Diagram.NodeCollection lstRemoveList,
                                            out Syncfusion.Windows.Forms.Diagram.Node nodeToAdd, out Syncfusion.Windows.Forms.Diagram.Node nodeToSelect)
        {
            // Both outputs start null, and lstRemoveList is edited in place. nodeToAdd is the
            // unselected node the click resolved to. nodeToSelect is set only when that node
            // should actually join the selection, rather than merely be taken off the removal
            // queue.
            nodeToAdd = null;
            nodeToSelect = null;
            Syncfusion.Windows.Forms.Diagram.NodeCollection nodeSelections = Controller.SelectionList;
            Syncfusion.Windows.Forms.Diagram.Node nodeUnderMouse = null;
            // Group branch: the first hit is an unselected group and the pointer is on its label,
            // so the group itself becomes the target.
            if (lstNodeUnderMouse.First is BaseGroup && UtilitiesManager.IsMouseOnLabelRect(lstNodeUnderMouse.First as BaseGroup, Controller.MouseLocation) && !nodeSelections.Contains(lstNodeUnderMouse.First))
            {
                nodeUnderMouse = lstNodeUnderMouse.First as BaseGroup;
                nodeToAdd = nodeUnderMouse;
                // With Ctrl alone held, the group's selected children are queued for removal so
                // that the group replaces them.
                if (System.Windows.Forms.Keys.Control == System.Windows.Forms.Control.ModifierKeys)
                {
                    foreach (Syncfusion.Windows.Forms.Diagram.Node node in nodeSelections)
                    {
                        if (node.Parent == (nodeUnderMouse as BaseGroup) && !lstRemoveList.Contains(node))
                        {
                            lstRemoveList.Add(node);
                        }
                    }
                }

                // If the group was already queued for removal, it is only taken back off the queue
                // and nodeToSelect stays null.
                if (lstRemoveList.Contains(nodeToAdd))
                {
                    lstRemoveList.Remove(nodeToAdd);
                }
                else
                {
                    nodeToSelect = nodeToAdd;
                }
            }
            //When control key is pressed, handle remove corresponding node from selection list and vice versa
            else
            {
                // Otherwise the target is the first hit, or the node beneath it when the first hit
                // is a group.
                nodeUnderMouse = lstNodeUnderMouse.First is BaseGroup ? lstNodeUnderMouse[1] : lstNodeUnderMouse.First;
                // The method returns with both outputs null when the pointer is on the parent
                // group's label, or when Ctrl alone is held and the parent group is selected.
                if ((nodeUnderMouse.Parent is BaseGroup && UtilitiesManager.IsMouseOnLabelRect(nodeUnderMouse.Parent as BaseGroup, Controller.MouseLocation))
                    || (nodeUnderMouse.Parent is BaseGroup && nodeSelections.Contains(nodeUnderMouse.Parent as BaseGroup) && System.Windows.Forms.Keys.Control == System.Windows.Forms.Control.ModifierKeys))
                {
                    return;
                }

                // Set bitmap slot to select when single click/ctrl + click on QnXBaseUnitBitmap
                if (nodeUnderMouse is QnXSyncfusionWrap.QnXBaseUnitBitmap)
                {
                    var unitBitmap = nodeUnderMouse as QnXSyncfusionWrap.QnXBaseUnitBitmap;
                    // Bitmap slots: a plain click on an unselected bitmap selects the slot under
                    // the pointer if there is one (index not -1). A Ctrl click on an already
                    // selected bitmap with a selected slot clears that slot.
                    if (!nodeSelections.Contains(nodeUnderMouse))
                    {
                        // Single click
                        if (System.Windows.Forms.Keys.Control != System.Windows.Forms.Control.ModifierKeys)
                        {
                            int slotIndex = unitBitmap.GetSlotIndexAtPoint(Controller.MouseLocation, true);
                            if (slotIndex != -1)
                            {
                                unitBitmap.SetSelectedSlot(slotIndex);
                            }
                        }
                    }
                    // Ctr + Click and previous selected nodes contain unit bitmap
                    else if (System.Windows.Forms.Keys.Control == System.Windows.Forms.Control.ModifierKeys && unitBitmap.SelectedSlotIndex != -1)
                    {
                        unitBitmap.ClearSelectedSlot();
                    }
                }

                // Only an unselected target is reported. If it was queued for removal, it is
                // simply unqueued. Otherwise it becomes nodeToSelect, and when its parent group is
                // selected, the group is queued for removal so the child replaces it.
                if (!nodeSelections.Contains(nodeUnderMouse))
                {
                    nodeToAdd = nodeUnderMouse;
                    if (lstRemoveList.Contains(nodeToAdd))
                    {
                        lstRemoveList.Remove(nodeToAdd);
                    }
                    else
                    {
                        //when adding a single node of a group
                        if (nodeToAdd.Parent is BaseGroup && nodeSelections.Contains(nodeToAdd.Parent as BaseGroup) && !lstRemoveList.Contains(nodeToAdd))
                        {
                            if (!lstRemoveList.Contains(nodeToAdd.Parent as BaseGroup))
                            {
                                lstRemoveList.Add(nodeToAdd.Parent as BaseGroup);
                            }
                            nodeToSelect = nodeToAdd;
                        }
                        else
                        {
                            nodeToSelect = nodeToAdd;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update Selection that the selection was caught.
        /// </summary>
        /// <returns>Return Selection caught by clicking mouse.</returns>
        protected virtual Syncfusion.Windows.Forms.Diagram.Node UpdateSelection()
        {
            // Builds a removal queue and at most one node to add, applies them to
            // Controller.SelectionList, and returns the node a move should drag.
            // Controller.MouseLocation must already hold the model-space pointer position.
            Syncfusion.Windows.Forms.Diagram.Node selectionNode = null;
            Syncfusion.Windows.Forms.Diagram.Node nodeToAdd = null;
            Syncfusion.Windows.Forms.Diagram.NodeCollection nodeSelections = Controller.SelectionList;
            Syncfusion.Windows.Forms.Diagram.NodeCollection nodeToRemove = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
            Syncfusion.Windows.Forms.Diagram.NodeCollection nodeUnderMouses = GetSelectedNodesUnderMouse();
            // A click that hits no selected node, with Ctrl alone not held, queues the whole
            // selection for removal.
            if (nodeUnderMouses.Count == 0 && System.Windows.Forms.Keys.Control != System.Windows.Forms.Control.ModifierKeys)
            {
                nodeToRemove.AddRange(nodeSelections);
            }

            // The hit list is built from Controller.MouseLocation, the same point
            // GetSelectedNodesUnderMouse used.
            Syncfusion.Windows.Forms.Diagram.NodeCollection lstNodeUnderMouse = Controller.GetAllNodesAtPoint(Controller.Model, Controller.MouseLocation, true);
            // AdjustSelectionList runs when something is under the pointer and either the whole
            // selection is queued for removal or Ctrl alone is held. The first case also holds for
            // an empty selection, since 0 equals 0.
            if ((0 < lstNodeUnderMouse.Count && nodeSelections.Count == nodeToRemove.Count) ||
                (System.Windows.Forms.Keys.Control == System.Windows.Forms.Control.ModifierKeys && 0 < lstNodeUnderMouse.Count))
            {
                // The outputs cross over: AdjustSelectionList's nodeToAdd lands in selectionNode,
                // the return value, and its nodeToSelect lands in local nodeToAdd, the node
                // actually added. selectionNode can therefore be set while nothing is added.
                AdjustSelectionList(lstNodeUnderMouse, ref nodeToRemove, out selectionNode, out nodeToAdd);
            }
            //QnXFormationModel
            else if (0 < lstNodeUnderMouse.Count)
            {
                // This branch handles a plain click on a selected node. Only a QnXModel changes
                // the selection here; for other models the branch does nothing.
                Syncfusion.Windows.Forms.Diagram.Node nodeUnderMouse = lstNodeUnderMouse.First;
                if (Controller.Model is QnXSyncfusionWrap.QnXModel)
                {
                    // When the topmost hit isn't among the selected hits, the whole selection is
                    // queued for removal and AdjustSelectionList picks the replacement.
                    if (!nodeUnderMouses.Contains(nodeUnderMouse))
                    {
                        nodeToRemove.AddRange(nodeSelections);
                        AdjustSelectionList(lstNodeUnderMouse, ref nodeToRemove, out selectionNode, out nodeToAdd);
                    }
                    else if (nodeUnderMouse is QnXSyncfusionWrap.QnXBaseUnitBitmap)
                    {
                        var unitBitmap = nodeUnderMouse as QnXSyncfusionWrap.QnXBaseUnitBitmap;
                        int slotIndex = unitBitmap.GetSlotIndexAtPoint(Controller.MouseLocation, true);
                        int selectedSlotIndex = unitBitmap.SelectedSlotIndex;
                        // Clicking a selected bitmap that has a selected slot toggles slots.
                        // Example: with slot 2 selected, a click on slot 5 sets
                        // OldSelectedSlotIndex to 2 and selects slot 5, and the bitmap is removed
                        // and re-added so it stays selected. A click on slot 2 again clears the
                        // slot and the bitmap leaves the selection.
                        if (selectedSlotIndex != -1)
                        {
                            if (slotIndex != selectedSlotIndex)
                            {
                                unitBitmap.OldSelectedSlotIndex = selectedSlotIndex;
                                unitBitmap.SetSelectedSlot(slotIndex);
                                nodeToAdd = nodeUnderMouse;
                                nodeToRemove.Add(unitBitmap);
                            }
                            else
                            {
                                unitBitmap.ClearSelectedSlot();
                                nodeToRemove.Add(unitBitmap);
                            }
                        }
                    }
                }
            }
            // BaseModel
            if (System.Windows.Forms.Keys.Control == System.Windows.Forms.Control.ModifierKeys &&
                null != nodeToAdd && nodeToAdd.Parent is BaseGroup)
            {
                // With Ctrl alone held, adding the last unselected child of a group selects the
                // group instead. Example: group children are a, b and c, with a and b selected and
                // c Ctrl-clicked. Then a and b are queued for removal, and the group is added and
                // returned.
                BaseGroup nodeParent = nodeToAdd.Parent as BaseGroup;

                bool isSelectionContainsAllChildrenNode = true;
                for (int i = 0; i < nodeParent.ChildCount; i++)
                {
                    if ((nodeToAdd != nodeParent.GetChild(i)) && !nodeSelections.Contains(nodeParent.GetChild(i)))
                    {
                        isSelectionContainsAllChildrenNode = false;
                        break;
                    }
                }

                if (isSelectionContainsAllChildrenNode)
                {
                    for (int i = 0; i < nodeParent.ChildCount; i++)
                    {
                        if ((nodeToAdd != nodeParent.GetChild(i)) && !nodeToRemove.Contains(nodeParent.GetChild(i)))
                        {
                            nodeToRemove.Add(nodeParent.GetChild(i));
                        }
                    }
                    nodeToAdd = nodeParent;
                    selectionNode = nodeParent;
                }
            }

            // Irregular nodes are deleted.
            if (1 == nodeSelections.Count)
            {
                // This check looks at the selection as it stood before this call's changes. When
                // that selection is a single unit bitmap and the topmost hit is some other node,
                // the bitmap's slot is cleared.
                if (nodeSelections.First is QnXSyncfusionWrap.QnXBaseUnitBitmap)
                {
                    QnXSyncfusionWrap.QnXBaseUnitBitmap unitBitmap = nodeSelections.First as QnXSyncfusionWrap.QnXBaseUnitBitmap;
                    if ((0 < lstNodeUnderMouse.Count) && unitBitmap != lstNodeUnderMouse.First)
                    {
                        unitBitmap.ClearSelectedSlot();
                    }
                }
            }

            if (0 < nodeToRemove.Count)
            {
                // Removal is applied before addition, so a node in both, as in the slot-change
                // case, ends up selected.
                nodeSelections.Remove(nodeToRemove);
            }

            if (null != nodeToAdd)
            {
                nodeSelections.Add(nodeToAdd);
            }

            if (1 < nodeSelections.Count && null != nodeToAdd)
            {
                // Only a multi-selection that just gained a node is widened with related nodes.
                UpdateSelectionToEXE(nodeSelections);
            }

            // ProcessMouseDown ignores this result; PerformMove hands it to the move tool.
            return selectionNode;
        }

        /// <summary>
        /// Update selection and pair
        /// </summary>
        /// <param name="lstSelectionList">selected list</param>
        protected virtual void UpdateSelectionToEXE(Syncfusion.Windows.Forms.Diagram.NodeCollection lstSelectionList)
        {
            // Collects extra nodes that must move with the selection, then merges them into
            // lstSelectionList in place. UpdateSelection passes Controller.SelectionList itself as
            // that list.
            BaseNodeCollection nodesToMoveEXE = new BaseNodeCollection();
            BaseNodeCollection oneDimenSelections;

            foreach (Syncfusion.Windows.Forms.Diagram.Node node in lstSelectionList)
            {
                if (node is BaseText)
                {
                    // A selected BaseText contributes through its Pair. That is the pair's
                    // ConnectNodes when the pair passes IsEBus, the GetTrinityNodes result when it
                    // passes IsASlinkCable, and otherwise the pair itself.
                    Syncfusion.Windows.Forms.Diagram.Node pairNode = ((BaseText)node).Pair;

                    if (UtilitiesManager.IsEBus(pairNode))
                    {
                        BaseNodeCollection busLine = ((BaseOrthogonalConnector)pairNode).ConnectNodes;
                        // ConnectNodes are taken only when there are exactly two and neither end
                        // is a QnXBaseUnitBitmap. The same rule applies to selected nodes passing
                        // IsEBus below.
                        if (null != busLine && 2 == busLine.Count && !(busLine.First is QnXSyncfusionWrap.QnXBaseUnitBitmap) && !(busLine.Last is QnXSyncfusionWrap.QnXBaseUnitBitmap))
                        {
                            nodesToMoveEXE.AddRange(busLine);
                        }
                    }
                    else if (UtilitiesManager.IsASlinkCable(pairNode))
                    {
                        // extent for triple cable
                        Syncfusion.Windows.Forms.Diagram.NodeCollection trinityNode = null;
                        trinityNode = UtilitiesManager.GetTrinityNodes(pairNode, true);
                        if (null != trinityNode)
                            nodesToMoveEXE.AddRange(trinityNode);
                    }
                    else
                    {
                        nodesToMoveEXE.Add(pairNode);
                    }
                }
                else if (UtilitiesManager.IsEBus(node))
                {
                    BaseNodeCollection busLine = ((BaseOrthogonalConnector)node).ConnectNodes;
                    if (null != busLine && 2 == busLine.Count && !(busLine.First is QnXSyncfusionWrap.QnXBaseUnitBitmap) && !(busLine.Last is QnXSyncfusionWrap.QnXBaseUnitBitmap))
                    {
                        nodesToMoveEXE.AddRange(busLine);
                    }
                }
                else if (UtilitiesManager.IsASlinkCable(node))
                {
                    Syncfusion.Windows.Forms.Diagram.NodeCollection trinityNode = null;
                    trinityNode = UtilitiesManager.GetTrinityNodes(node, true);
                    // For a selected node passing IsASlinkCable, its trinity nodes are added only
                    // when none of them is a QnXBitmap. A single QnXBitmap among them drops the
                    // whole set.
                    if (null != trinityNode)
                    {
                        bool isNodeContainBitmap = false;
                        foreach (var nodeLine in trinityNode)
                        {
                            // Do not select group if part is too big to fit in the station
                            if ((nodeLine as QnXSyncfusionWrap.QnXBitmap) != null)
                            {
                                isNodeContainBitmap = true;
                                break;
                            }
                        }
                        if (!isNodeContainBitmap)
                            nodesToMoveEXE.AddRange(trinityNode);
                    }
                }
            }

            //If both top part and bottom part of part is selected, Group is selected 
            PreserveGroup(nodesToMoveEXE, lstSelectionList);

            // PreserveGroup has already folded paired extras into their groups. Extras already
            // present in the flattened selection from ToOneDimenNoCollection are now dropped, and
            // the index steps back after each Remove so the shifted next entry isn't skipped.
            oneDimenSelections = UtilitiesManager.ToOneDimenNoCollection(lstSelectionList);
            //Duplicate nodes are removed.
            for (int i = 0; i < nodesToMoveEXE.Count; i++)
            {
                Syncfusion.Windows.Forms.Diagram.Node node = nodesToMoveEXE[i];
                if (null != node && oneDimenSelections.Contains(node))
                {
                    nodesToMoveEXE.Remove(node);
                    --i;
                }
            }

            //If nodesToMoveEXE contains children group's node, the nodes are replaced by parent node. 
            for (int i = 0; i < nodesToMoveEXE.Count; i++)
            {
                Syncfusion.Windows.Forms.Diagram.Node nodeToMove = nodesToMoveEXE[i];
                BaseGroup group = nodeToMove.Parent as BaseGroup;
                // An extra that completes a partly selected group pulls the group in. When the
                // group's node count is one more than its selected children and at least one child
                // is selected, those children leave the selection, the group joins, and the extra
                // is dropped. Example: a group of three with two children selected gains the third
                // as an extra, so the group replaces them.
                if (null != group)
                {
                    BaseNodeCollection nodesInSelectionList = new BaseNodeCollection();
                    foreach (Syncfusion.Windows.Forms.Diagram.Node nodeSelect in lstSelectionList)
                    {
                        BaseGroup nodeGroup = nodeSelect.Parent as BaseGroup;
                        if (null != nodeGroup && group == nodeGroup)
                        {
                            nodesInSelectionList.Add(nodeSelect);
                        }
                    }

                    // Because selection list has to contain all nodeToMove in group for 'group selection', the code gets count + 1.
                    if (group.Nodes.Count == nodesInSelectionList.Count + 1 && 1 <= nodesInSelectionList.Count)
                    {
                        lstSelectionList.Remove(nodesInSelectionList);
                        lstSelectionList.Add(group);
                        nodesToMoveEXE.Remove(nodeToMove);
                        --i;
                    }
                }
            }


            // A node is added more than once because ConnectNode has order data 
            // when a selectionList is used.
            if (0 < nodesToMoveEXE.Count)
            {
                // The remaining extras are appended to the selection in one batch.
                lstSelectionList.AddRange(nodesToMoveEXE);
            }

            //If node that is child node inside assigned node group needs to move is selected as the same time, 
            //then the child node will be removed.
            foreach (var node in nodesToMoveEXE)
            {
                // A group added as an extra replaces its direct children: any of them still in the
                // selection are removed, and the index steps back after each removal.
                BaseGroup group = node as BaseGroup;
                if (null != group)
                {
                    for (int i = 0; i < lstSelectionList.Count; i++)
                    {
                        Syncfusion.Windows.Forms.Diagram.Node nodeToMove = lstSelectionList[i];
                        if (null != nodeToMove)
                        {
                            if (group.Nodes.Contains(nodeToMove))
                            {
                                lstSelectionList.Remove(nodeToMove);
                                --i;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Preserve group if all of the top/bottom part of a group are being moved
        /// </summary>
        protected virtual void PreserveGroup(BaseNodeCollection NodesToMoveEXE, Syncfusion.Windows.Forms.Diagram.NodeCollection lstSelectionList)
        {
            for (int i = 0; i < NodesToMoveEXE.Count; i++)
            {
                // Looks for pairs of extras that share a parent group. j starts after i, so each
                // pair is found once, from its earlier member.
                BaseGroup nodeGroup = NodesToMoveEXE[i].Parent as BaseGroup;
                if (null != nodeGroup)
                {
                    Syncfusion.Windows.Forms.Diagram.Node adjacentNode = null;
                    bool isNextNodeWithinTheSameGroup = false;
                    for (int j = i + 1; j < NodesToMoveEXE.Count; j++)
                    {
                        BaseGroup nodeGroup2 = NodesToMoveEXE[j].Parent as BaseGroup;
                        if (null != nodeGroup2 && nodeGroup == nodeGroup2)
                        {
                            adjacentNode = NodesToMoveEXE[j];
                            isNextNodeWithinTheSameGroup = true;
                            break;
                        }
                    }

                    // When the extra at i has no later partner in the same group, the scan of the
                    // whole list ends here instead of moving to the next i.
                    if (!isNextNodeWithinTheSameGroup)
                    {
                        break;
                    }

                    var currentNode = NodesToMoveEXE[i];
                    var nodesOtherThanCurrentAndAdjacent = new BaseNodeCollection();
                    // Selected nodes from that group other than the pair are counted. Example: a
                    // group has children c1 to c4, the extras hold c1 and c3, and the selection
                    // holds c2 and c4. Since 2 + 2 equals 4, c1 and c3 are replaced by the group.
                    foreach (Syncfusion.Windows.Forms.Diagram.Node node in lstSelectionList)
                    {
                        if (node != currentNode && node != adjacentNode)
                        {
                            BaseGroup nodeGroup3 = node.Parent as BaseGroup;
                            if (null != nodeGroup3 && nodeGroup == nodeGroup3)
                            {
                                nodesOtherThanCurrentAndAdjacent.Add(node);
                            }
                        }
                    }

                    // If all children nodes are in the selection list, remove the children nodes
                    // Else, add them to selection list and group them (while preserving the connections)
                    if (nodeGroup.Nodes.Count == nodesOtherThanCurrentAndAdjacent.Count + 2)
                    {
                        NodesToMoveEXE.Remove(currentNode);
                        NodesToMoveEXE.Remove(adjacentNode);
                        // The group goes to index 0 and i is reset to 0, so the loop's increment
                        // resumes the scan at index 1, just after the inserted group.
                        NodesToMoveEXE.Insert(0, nodeGroup);
                        i = 0; //reset
                    }
                }
            }
        }
        #endregion // Non Virtual Function
        #endregion // Overriden Methods
    }
}
