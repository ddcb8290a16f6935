/*
 * Hosts a Syncfusion diagram that draws program blocks as nodes joined by line connectors, and
 * exposes show, edit, select, filter, zoom and scroll operations on it to the surrounding window.
 * Initialize either builds a new diagram with custom select, line-link and layout components, or
 * re-attaches a diagram that an earlier Terminate handed out; in both cases the custom parts get
 * this control as their callback target. Data changes arrive as lists of program structure data
 * and become ProgramStructureBlock nodes and ProgramStructureLineConnector edges, which are then
 * laid out and reselected, mostly between BeginUpdateDiagram/EndUpdateDiagram with the model's
 * event sink paused. The side each connector attaches to is stored in the source block's
 * UserDatas, keyed by the destination's label, so renames and deletions must keep those keys in
 * step. The select tool's active node and cursor cell drive scrolling and the model's logical
 * size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion;
using Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    public partial class ProgramStructureDiagram : UserControl, IDiagramAccessor, IProgramStructureNotify
    {
        /// <summary>
        /// Win32 focus call. SetFocus() uses it as a fallback when the managed Focus() call on the
        /// hosted diagram returns false.
        /// </summary>
        [DllImport("USER32.dll")]
        internal static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// InitializeComponent gives a newly created model this document size and logical size.
        /// UpdateModelSize replaces the logical size once there are nodes or a display area to
        /// measure.
        /// </summary>
        private static readonly SizeF defaultLogicalSize = new SizeF(10f, 10f);
        /// <summary>
        /// Zoom as a percentage. 100 is the starting value, and the ZoomScale setter only touches
        /// the view's magnification when the new value differs from this field.
        /// </summary>
        private int m_zoomScale = 100;
        /// <summary>
        /// True while Filter has hidden every node that is neither highlighted nor selected.
        /// Editing operations check it and call UnFilter first, so they always work on the full,
        /// visible node set.
        /// </summary>
        private bool m_filtering;
        /// <summary>
        /// Starts in View mode, where the grid and connection points are hidden and the cursor cell
        /// is parked at (-1, -1) by ShowGrid.
        /// </summary>
        private EditorMode m_editorMode = EditorMode.View;
        /// <summary>
        /// Connector-position entries that OnDataNameChanged had to hold back because pending
        /// additions were suspended. AddPendingUserdataInfo writes them into the target blocks'
        /// UserDatas and empties the list.
        /// </summary>
        private List<UserDatasAddInfo> m_pendingUserDataInfo = new List<UserDatasAddInfo>();
        /// <summary>
        /// Nesting depth of SuspendAddPendingInfo calls. Queued entries are written only when
        /// ResumeAddPendingInfo brings this back to zero, so suspend and resume calls must stay
        /// paired.
        /// </summary>
        private int m_pendingUserDataSuspendCount;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The hosted Syncfusion-based diagram control. It is null after Terminate, and Terminate
        /// returns it so another host can reuse it.
        /// </summary>
        private ProgStructSyncfusion.ProgramStructureDiagram diagram;
        /// <summary>
        /// The model shown by the diagram. It is built by InitializeComponent on a fresh start, or
        /// taken from the diagram when one is re-attached.
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.Model Model;
        /// <summary>
        /// Bit flags for ScrollView. A vertical flag and a horizontal flag can be combined, as
        /// Initialize does with Top | Leftmost. If both Top and Bottom are set, Top wins; likewise
        /// Leftmost wins over Rightmost.
        /// </summary>
        public enum ScrollType
        {
            /// <summary>
            /// Leaves both scroll bars where they are, although ScrollView still clears the virtual
            /// scroll bounds.
            /// </summary>
            Non = 0x00,
            Top = 0x01,
            Bottom = 0x02,
            Leftmost = 0x04,
            Rightmost = 0x08,
        }

        /// <summary>
        /// Raised by diagram_ShowContextMenu with a screen point and the editing state that was
        /// read before the menu could reset it.
        /// </summary>
        public event EventHandler<ShowContextMenuEventArgs> ShowContextMenu;
        /// <summary>
        /// Raised by OnMouseDoubleClick before any edit box is opened, for every double-clicked
        /// node that carries program structure data.
        /// </summary>
        public event EventHandler<DoubleClickEventArgs> DoubleClicked;
        /// <summary>
        /// Raised by OnBeforeEditStart, which first scrolls the label being edited, or the cell
        /// being created, into view.
        /// </summary>
        public event EventHandler<EditStartEventArgs> EditStart;
        /// <summary>
        /// Raised by OnBeforeEditFinishing while an edit is being completed, before EditFinished.
        /// </summary>
        public event EventHandler<EditFinishEventArgs> EditFinishing;
        /// <summary>
        /// Raised by OnAfterEditFinished once the edit is over.
        /// </summary>
        public event EventHandler<EditFinishEventArgs> EditFinished;
        /// <summary>
        /// Relays the hosted diagram's ModifiedChanged event with this control as the sender.
        /// </summary>
        public event EventHandler ModifiedChanged;

        /// <summary>
        /// Shared display settings. The same instance is passed to every block created or
        /// re-attached here, so changing it affects all blocks on their next view update.
        /// </summary>
        public ProgramStructureDispProperty DispProperty { get; private set; }

        #region  ==================================================================================
        /// <summary>
        /// Only creates the display settings here. The diagram itself is created or attached later
        /// by Initialize, and no other member may be used before that call.
        /// </summary>
        public ProgramStructureDiagram()
        {
            this.DispProperty = new ProgramStructureDispProperty();
            // This is a static library setting, so it changes paint handling for every Syncfusion
            // ScrollControl in the process, not only this one.
            Syncfusion.Windows.Forms.ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
        }
        #endregion

        #region -----from  WorkWindowInterface.Control.IDocumentWindowControl---------------------------
        /// <summary>
        /// Returns true once a diagram is attached and all event handlers are subscribed. Returns
        /// false only when a non-null document is not a
        /// ProgStructSyncfusion.ProgramStructureDiagram; nothing is attached in that case.
        /// </summary>
        public bool Initialize(object document)
        {
            if (document != null)
            {
                #region ---------Parameter exists
                // Reuse path: the document is a diagram that an earlier Terminate returned. Its
                // nodes, tools and layout manager still exist but had their back references
                // cleared.
                ProgStructSyncfusion.ProgramStructureDiagram ProgramStructureDiagram = document as ProgStructSyncfusion.ProgramStructureDiagram;
                if (ProgramStructureDiagram != null)
                {
                    #region ---------Type is ProgramStructureDiagram
                    // Adopts the diagram as a child control and takes its model, so the rest of
                    // the class can use this.Model just as it does after a fresh build.
                    this.diagram = ProgramStructureDiagram;
                    this.Controls.Add(this.diagram);
                    this.Model = this.diagram.Model;
                    this.diagram.Visible = true;
                    // Every custom part that calls back into the host gets this control again: the
                    // diagram, the controller, both tools and the layout manager.
                    this.diagram?.SetDiagramObject(this, this);
                    (this.diagram.Controller as ProgramStructureDiagramController)?.SetDiagramObject(this, this);
                    (this.diagram.Controller.GetTool("LineLinkTool") as ProgramStructureLineLinkTool).SetDiagramObject(this, this);
                    (this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool).SetDiagramObject(this, this);
                    (this.diagram.LayoutManager as ProgramStructureLayoutManager).SetDiagramObject(this);
                    // Terminate cleared the back references on all blocks and connectors, so each
                    // one is re-linked here. Blocks also get the shared DispProperty.
                    foreach (var Node in this.diagram.Model.Nodes)
                    {
                        if (Node is ProgramStructureBlock)
                        {
                            var Block = Node as ProgramStructureBlock;
                            Block.SetDiagramObject(this, this, this.DispProperty);
                        }
                        else if (Node is ProgramStructureLineConnector)
                        {
                            var Connector = Node as ProgramStructureLineConnector;
                            Connector.SetDiagramObject(this);
                        }
                    }
                    // A reused diagram opens scrolled to its origin, with the top-left block
                    // selected.
                    this.ScrollView(ScrollType.Top | ScrollType.Leftmost);
                    (this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool).SelectLeftTopBlock();
                    #endregion
                }
                else
                {
                    // Unknown document type. The method returns before any handler is attached, so
                    // Terminate must not be called for this failed attach.
                    return false;
                }
                #endregion
            }
            else
            {
                #region ---------Parameter does not exist
                // Fresh path: the designer code creates the diagram and a separate model, then
                // leaves diagram.Model null.
                this.InitializeComponent();
                // Connects the separately created model to the diagram, because
                // InitializeComponent set diagram.Model to null.
                this.diagram.Model = this.Model;

                //InitializeComponent -> this.diagram.Controller.Initialize();と同様の処理(そればっかり書くのは正直めんどくさい)
                this.components.Remove(this.diagram);
                // Removing both from the container means Dispose, which disposes the container,
                // leaves them alive. This lets Terminate hand the diagram to another host.
                this.components.Remove(this.Model);

                ((Service)this.diagram.Model.BridgeManager).Stop();
                // Undo history is switched off for this model.
                this.diagram.Model.HistoryManager.Enabled = false;
                // Drag-and-drop, the library's own context menu, boundary constraints and the
                // selection-list substitute are all switched off. Right-click menus come from this
                // control's ShowContextMenu event instead.
                this.diagram.AllowDrop = false;
                this.diagram.DefaultContextMenuEnabled = false;
                this.diagram.Model.BoundaryConstraintsEnabled = false;
                this.diagram.Model.EnableSelectionListSubstitute = false;
                // The input method editor is disabled on the diagram surface.
                this.diagram.ImeMode = ImeMode.Disable;
                // Both scroll bars appear automatically. Each mouse-wheel step scrolls 6 lines at
                // once, without smooth scrolling.
                this.diagram.AutoScrolling = System.Windows.Forms.ScrollBars.Both;
                this.diagram.SmoothMouseWheelScrolling = false;
                this.diagram.MouseWheelScrollLines = 6;

                // The view background is taken from the model's background style, so the two stay
                // the same colour.
                this.diagram.View.BackgroundColor = this.diagram.Model.BackgroundStyle.Color;
                // Line width is set to 0, and drawing uses anti-aliasing and high-quality bicubic
                // interpolation.
                this.diagram.Model.LineStyle.LineWidth = 0f;
                this.diagram.Model.RenderingStyle.SmoothingMode = SmoothingMode.AntiAlias;
                this.diagram.Model.RenderingStyle.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // Grid spacing equals one layout cell, so the grid lines match the cells that the
                // layout manager and the cursor cell use. The grid stays hidden until ShowGrid
                // turns it on in Edit mode, and snapping stays off.
                this.diagram.View.Grid.HorizontalSpacing = LayoutConstants.GridWidth;
                this.diagram.View.Grid.VerticalSpacing = LayoutConstants.GridHeight;
                this.diagram.View.Grid.Visible = false;
                this.diagram.View.Grid.SnapToGrid = false;
                this.diagram.View.Grid.Color = Color.LightGray;
                this.diagram.View.Grid.GridStyle = GridStyle.Line;
                this.diagram.View.Grid.DashStyle = DashStyle.Solid;

                // The custom layout manager is given the model and this control. It does the block
                // placement, collision handling and filtered layout that the rest of the class
                // calls.
                var LayoutManager = new ProgramStructureLayoutManager(this.diagram.Model, this);
                this.diagram.LayoutManager = LayoutManager;

                // The library's default SelectTool is replaced. Later code looks the tool up as
                // "SelectTool" and casts it to ProgramStructureSelectTool, so that lookup depends
                // on this replacement.
                var SelectTool = this.diagram.Controller.GetTool("SelectTool") as Syncfusion.Windows.Forms.Diagram.SelectTool;
                this.diagram.Controller.UnRegisterTool(SelectTool);
                var RegSelectTool = new ProgramStructureSelectTool(this.diagram.Controller, this.diagram, this, this, this.diagram.LayoutManager as ILayoutProvider);
                this.diagram.Controller.RegisterTool(RegSelectTool);
                // The replacement tool is made the active tool, so mouse and key input reach it
                // first.
                this.diagram.Controller.ActivateTool("SelectTool");

                // The default LineLinkTool is swapped for the custom one in the same way.
                // Terminate and the reuse path both fetch it by that name.
                this.diagram.Controller.UnRegisterTool(this.diagram.Controller.GetTool("LineLinkTool"));
                var LineLinkTool = new ProgramStructureLineLinkTool(this.diagram.Controller, this, this, this.diagram);
                this.diagram.Controller.RegisterTool(LineLinkTool);
                #endregion
            }

            (this.diagram.LayoutManager as ProgramStructureLayoutManager).LayoutCompleted += this.layoutManager_LayoutCompleted;
            // These subscriptions are made on both paths. Terminate removes exactly the same set,
            // so any handler added here must also be removed there.
            var SelectTool2 = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
            SelectTool2.ActiveNodeChanged += this.selectTool_ActiveNodeChanged;
            SelectTool2.CursorCellPositionChanged += this.selectTool_CursorCellPositionChanged;
            this.diagram.ShowContextMenu += new ShowContextMenuEventHandler(this.diagram_ShowContextMenu);
            this.diagram.ModifiedChanged += this.diagram_ModifiedChanged;

            // The diagram takes this control's bounds so that it fills the control straight away.
            if (this.Bounds != this.diagram.Bounds)
            {
                this.diagram.Bounds = this.Bounds;
            }

            (this.diagram.Controller as ProgramStructureDiagramController).ToolTipAssociateCtrl = this.diagram;
            // The controller shows its tooltips on the hosted diagram. Terminate resets this
            // association to null.
            return true;
        }

        /// <summary>
        /// Detaches the diagram so it can be reused. It returns the diagram, or null when an
        /// earlier failure in Show marked it broken. After this call the diagram field is null, and
        /// most members of this control throw until Initialize is called again.
        /// </summary>
        public object Terminate()
        {
            // Makes every node visible again, so a reused diagram does not open with nodes hidden
            // by a filter.
            this.UnFilter();

            (this.diagram.LayoutManager as ProgramStructureLayoutManager).LayoutCompleted -= this.layoutManager_LayoutCompleted;
            var SelectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
            SelectTool.ActiveNodeChanged -= this.selectTool_ActiveNodeChanged;
            SelectTool.CursorCellPositionChanged -= this.selectTool_CursorCellPositionChanged;
            this.diagram.ShowContextMenu -= new ShowContextMenuEventHandler(this.diagram_ShowContextMenu);
            this.diagram.ModifiedChanged -= this.diagram_ModifiedChanged;

            (this.diagram.Controller as ProgramStructureDiagramController).ToolTipAssociateCtrl = null;
            // A broken diagram is not handed out. The handlers are already detached, but the node
            // and tool back references are left as they are.
            if (this.diagram.IsBroken)
            {
                return null;
            }
            // Clears every block's and connector's link to this control, so the returned diagram
            // no longer calls into it.
            foreach (var Node in this.diagram.Model.Nodes)
            {
                if (Node is ProgramStructureBlock)
                {
                    var Block = Node as ProgramStructureBlock;
                    Block.SetDiagramObject(null, null, null);
                }
                else if (Node is ProgramStructureLineConnector)
                {
                    var Connector = Node as ProgramStructureLineConnector;
                    Connector.SetDiagramObject(null);
                }
            }
            this.diagram?.SetDiagramObject(null, null);
            (this.diagram.Controller as ProgramStructureDiagramController)?.SetDiagramObject(null, null);
            (this.diagram.Controller.GetTool("LineLinkTool") as ProgramStructureLineLinkTool).SetDiagramObject(null, null);
            (this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool).SetDiagramObject(null, null);
            (this.diagram.LayoutManager as ProgramStructureLayoutManager).SetDiagramObject(null);

            // The diagram is removed from this control and hidden before it is returned. The
            // fields are nulled so this control no longer owns it.
            var ret = this.diagram;
            this.Controls.Clear();
            this.diagram.Visible = false;
            this.diagram = null;
            this.Model = null;
            return ret;
        }
        #endregion

        #region ==================================表示
        /// <summary>
        /// Rebuilds the whole diagram from the given root datas. Returns false for null input or on
        /// any exception; in the exception case the diagram is marked broken and emptied. An empty
        /// list simply clears the diagram and returns true.
        /// </summary>
        public bool Show(List<IProgramStructureData> datas)
        {

            // Null input returns before the wait cursor and leaves the diagram untouched.
            if(datas == null)
            {
                return false;
            }
            // The wait cursor lasts until the using block ends, including the early returns from
            // the catch blocks.
            using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                try
                {
                    // Events are paused, painting is suspended and auto layout is off, so the
                    // blocks created at (0, 0) are not laid out one by one. AutoLayoutBlock then
                    // places them all in one pass.
                    this.diagram.Model.EventSink.Pause();
                    this.diagram.BeginUpdate();
                    this.diagram.LayoutManager.AutoLayout = false;


                    // Filtering is reset because every node is about to be replaced.
                    this.m_filtering = false;
                    this.diagram.Model.Nodes.Clear();
                    try
                    {
                        // If the data has too many nodes for memory, the inner handler empties the
                        // model and restores the update state. This leaves the diagram usable but
                        // marked broken.
                        this.CreateNodes(datas);
                    }
                    catch (OutOfMemoryException ex)
                    {
                        // IsBroken makes Terminate return null instead of handing out this
                        // diagram.
                        this.diagram.IsBroken = true;
                        try
                        {
                            this.diagram.Model.Nodes.Clear();
                            this.diagram.LayoutManager.AutoLayout = true;
                            this.diagram.EndUpdate();
                            this.diagram.Model.EventSink.Resume();
                        }
                        catch (Exception ex2)
                        {
                            // do nothing
                        }
                        return false;
                    }
                    (this.diagram.LayoutManager as ProgramStructureLayoutManager).AutoLayoutBlock(datas, false);
                    // The logical size is fitted to the new layout while painting is still
                    // suspended.
                    this.UpdateModelSize();

                    
                    

                    // The three calls undo those at the start of the try block in reverse order:
                    // auto layout back on, painting resumed, event sink resumed.
                    this.diagram.LayoutManager.AutoLayout = true;
                    this.diagram.EndUpdate();
                    this.diagram.Model.EventSink.Resume();

                    (this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool).SelectLeftTopBlock();




                }
                catch (OutOfMemoryException e)
                {
                    // An out-of-memory error during layout or after it also marks the diagram
                    // broken. Only the nodes are cleared here; the update and event-sink state are
                    // not restored.
                    this.diagram.IsBroken = true;
                    try
                    {
                        this.diagram.Model.Nodes.Clear();
                    }
                    catch (Exception ex)
                    {
                        // do nothing
                    }
                    return false;
                }
                catch (Exception e)
                {
                    // Any other exception is handled the same way as running out of memory.
                    this.diagram.IsBroken = true;
                    try
                    {
                        this.diagram.Model.Nodes.Clear();
                    }
                    catch (Exception ex)
                    {
                        // do nothing
                    }
                    return false;
                }
            }

            // Reached only when every step succeeded.
            return true;
        }
        #endregion

        #region ==================================再配置
        /// <summary>
        /// Lays out all nodes again from scratch. Any filter is removed first, the visible area is
        /// refreshed, and the top-left block is selected.
        /// </summary>
        public void ReLayout()
        {
            this.diagram.BeginUpdate();
            this.UnFilter();
            (this.diagram.LayoutManager as ProgramStructureLayoutManager).ReLayout();
            // The client rectangle is converted to model coordinates, so the refresh rectangle
            // covers exactly what is on screen at the current zoom and scroll.
            RectangleF UpdateDocumentRect = this.diagram.Controller.ConvertToModelCoordinates(this.diagram.ClientRectangle);
            this.diagram.Controller.UpdateInfo.UpdateRefreshRect(Geometry.ConvertRectangle(UpdateDocumentRect));
            this.diagram.EndUpdate();
            (this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool).SelectLeftTopBlock();
        }
        #endregion

        #region ==================================再描画
        /// <summary>
        /// Asks every block to refresh its own drawing. Collision processing is held back until all
        /// blocks are done, then resumed once.
        /// </summary>
        public void UpdateView()
        {
            using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                this.diagram.BeginUpdateDiagram();
                var layoutManager = (this.diagram.LayoutManager as ProgramStructureLayoutManager);
                layoutManager.SuspendCollisionProcess();

                foreach (var block in this.diagram.Model.Nodes.OfType<ProgramStructureBlock>())
                {
                    block.UpdateBlockView();
                }

                layoutManager.ResumeCollisionProcess();
                this.diagram.EndUpdateDiagram();
                this.diagram.UpdateView();
            }
        }
        #endregion

        #region ==================================変更
        /// <summary>
        /// Applies deletions first, then additions, then in-place updates. The order means a
        /// connector to a newly added block can find that block, and an updated block no longer
        /// links to deleted ones. Afterwards the top-left block is selected.
        /// </summary>
        public void UpdateDatas(List<IProgramStructureData> delteDatas, List<IProgramStructureData> newDatas, List<IProgramStructureData> updateDatas)
        {
            this.diagram.BeginUpdateDiagram();

            if (this.m_filtering)
            {
                this.UnFilter();
            }

            var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
            // Clears the selection before the three passes; each pass also snapshots and restores
            // its own selection.
            selectTool.Clear();

            this.DeleteDatas(delteDatas);
            this.CreateNewDatas(newDatas);
            this.PartialUpdate(updateDatas);

            // Example: if a block is found, the active node is set and the cursor becomes (-1,
            // -1), which hides the cursor cell. On an empty diagram the cursor goes to (0, 0).
            selectTool.SelectLeftTopBlock();
            var cursorCellPosition = new PointF(0, 0);
            if (selectTool.ActiveNode != null)
            {
                cursorCellPosition = new PointF(-1, -1);
            }
            selectTool.SetCursorCellPosition(cursorCellPosition.X, cursorCellPosition.Y);
            // Scrolls the new active block into view when there is one.
            if (selectTool.ActiveNode != null)
            {
                this.EnsureVisible(selectTool.ActiveNode);
            }
            else if (0 > selectTool.CursorCellPosition.X)
            {
                if (0 > selectTool.CursorCellPosition.Y)
                {
                    this.EnsureVisible(selectTool.CursorCellPosition);
                }
            }

            this.diagram.EndUpdateDiagram();
            this.diagram.UpdateView();
        }

        /// <summary>
        /// Removes the blocks for the given program-block datas, together with every connector
        /// entering or leaving them. Other data kinds in the list are ignored. A null or empty list
        /// changes nothing and does not set Modified.
        /// </summary>
        public void DeleteDatas(List<IProgramStructureData> deleteDatas)
        {
            if (deleteDatas == null || !deleteDatas.Any())
            {
                return;
            }

            // Marks the document modified before any node is touched.
            this.Modified = true;

            using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                this.diagram.BeginUpdateDiagram();

                if (this.m_filtering)
                {
                    this.UnFilter();
                }

                var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;

                // The selection, the active node and the cursor are saved before Clear() wipes
                // them, so SettingSelectionAfterDeleteNode can place the selection on a sensible
                // survivor afterwards.
                var activeNode = selectTool.ActiveNode;
                var selectableNodes = selectTool.SelectNodes.ToList();
                ProgramStructureBlock srcBlockOfActiveLineConnector = null;
                // If the active node is a connector, its source block is remembered. If that block
                // survives, selection can fall back to it.
                var lc = selectTool.ActiveNode as ProgramStructureLineConnector;
                if (lc != null)
                {
                    srcBlockOfActiveLineConnector = lc.FromNode as ProgramStructureBlock;
                }
                var cursorPosition = selectTool.CursorCellPosition;

                selectTool.Clear();
                // Connectors are deleted through DeleteLineConnector rather than plain removal, so
                // each source block's stored connector position for the deleted destination is
                // dropped too.
                foreach (var deleteData in deleteDatas)
                {
                    if (deleteData is IProgramStructureProgramBlockData)
                    {
                        var block = this.GetBlock(deleteData);
                        foreach (ConnectorBase edge in block.EdgesEntering)
                        {
                            this.DeleteLineConnector(edge);
                        }
                        foreach (ConnectorBase edge in block.EdgesLeaving)
                        {
                            this.DeleteLineConnector(edge);
                        }
                        // The block itself is removed only after all its connectors are gone.
                        this.diagram.Model.Nodes.Remove(block);
                    }
                }

                // Passing true means the full previous selection is never restored after a delete.
                // Only the fallback rules in SettingSelectionAfterDeleteNode apply.
                this.SettingSelectionAfterDeleteNode(selectableNodes, activeNode, srcBlockOfActiveLineConnector, true);

                // The saved cursor is restored only when both coordinates are strictly positive. A
                // hidden cursor at (-1, -1) or a cursor at the origin stays wherever the selection
                // step put it.
                if (cursorPosition.X > 0 && cursorPosition.Y > 0)
                {
                    selectTool.SetCursorCellPosition(cursorPosition.X, cursorPosition.Y);
                }

                // Scrolls the cursor cell into view unless it is hidden at a negative coordinate.
                if (0 <= selectTool.CursorCellPosition.X)
                {
                    if (0 <= selectTool.CursorCellPosition.Y)
                    {
                        this.EnsureVisible(selectTool.CursorCellPosition);
                    }
                }


                this.diagram.EndUpdateDiagram();
                this.diagram.UpdateView();
            }
        }

        /// <summary>
        /// Adds blocks for the given datas and creates their outgoing connectors. selectOnlyOne
        /// selects just the top-left new block. modified set to false leaves the Modified flag
        /// alone. A null or empty list does nothing.
        /// </summary>
        public void CreateNewDatas(List<IProgramStructureData> newDatas, bool selectOnlyOne = false, bool modified = true)
        {
            if (newDatas == null || !newDatas.Any())
            {
                return;
            }

            // Callers that add blocks without changing the document pass false here.
            if (modified)
            {
                this.Modified = true;
            }

            using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                this.diagram.BeginUpdateDiagram();
                // Events stay paused until all blocks and connectors are in place. They are
                // resumed just before painting resumes at the end.
                this.diagram.Model.EventSink.Pause();

                if (this.m_filtering)
                {
                    this.UnFilter();
                }

                bool isSelectLowerRightBlock = false;
                float topOfLowerRightBlock = 0;
                {
                    // Only the first item decides the placement mode. If it is block data with an
                    // empty Location, all new blocks are laid out in a fresh area below the
                    // existing diagram. Otherwise each block keeps its own Location.
                    var firstTopBlockData = newDatas.First() as IProgramStructureBlockData;
                    if (firstTopBlockData != null)
                    {
                        if (firstTopBlockData.Location.IsEmpty)
                        {
                            isSelectLowerRightBlock = true;
                            var rect = this.GetAllNodesBoundingRectangle();
                            // Example with a grid height of 20 and existing nodes whose bottom
                            // edge is at 95: Ceiling(95/20) = 5, times 20 = 100, plus one row =
                            // 120. On an empty diagram the rectangle is empty, so the top is one
                            // row, 20.
                            topOfLowerRightBlock = (int)Math.Ceiling((rect.Y + rect.Height) / LayoutConstants.GridHeight) * LayoutConstants.GridHeight + LayoutConstants.GridHeight;
                        }
                    }
                }

                var layoutManager = this.diagram.LayoutManager as ProgramStructureLayoutManager;
                List<ILayoutableNode> addedNode = new List<ILayoutableNode>();
                foreach (var newData in newDatas)
                {
                    if (newData is IProgramStructureProgramBlockData)
                    {
                        var newBlockSource = newData as IProgramStructureProgramBlockData;
                        // Each block is created at its data's own Location. In below-all mode that
                        // position is replaced later by AutoLayoutBlockSpecifyLocation.
                        var newBlock = new ProgramStructureBlock(newBlockSource.Location.X, newBlockSource.Location.Y, newBlockSource, this, this, this.diagram.Model.MeasurementUnits, this.DispProperty);

                        this.diagram.Model.AppendChild(newBlock);
                        var eventSinkForUpdate = this.diagram.Model.EventSink as ProgramStructureDocumentEventSink;
                        // This call follows every AppendChild of a block in this class, so it runs
                        // once per added node.
                        eventSinkForUpdate?.RemoveUnnecessaryEvent();
                        if (!isSelectLowerRightBlock)
                        {
                            // In located mode each block is aligned to the grid before collision
                            // layout moves it off any block it overlaps.
                            layoutManager.FitToGrid(newBlock);
                        }
                        // Only program-block datas produce nodes. Other data kinds are skipped
                        // here, and later GetBlock returns null for them.
                        addedNode.Add(newBlock);
                    }
                }

                if (isSelectLowerRightBlock)
                {
                    // Lays all new blocks out together, starting one grid column in from the left
                    // at the row computed above.
                    layoutManager.AutoLayoutBlockSpecifyLocation(newDatas, new PointF(LayoutConstants.GridWidth, topOfLowerRightBlock));
                }
                else
                {
                    // In located mode the new blocks are pushed clear of any existing blocks they
                    // overlap.
                    layoutManager.CollisionLayout(addedNode);
                }

                // Connectors are created only after all new blocks exist, so a connection between
                // two new blocks can find its destination through GetBlock.
                foreach (var data in newDatas)
                {
                    this.UpdateLeavingLineConnector(this.GetBlock(data));
                }

                // The size update and the selection are done only in located mode.
                if (!isSelectLowerRightBlock)
                {
                    this.UpdateModelSize();
                }

                if (!isSelectLowerRightBlock)
                {
                    // Orders the new datas by rounded X and then by rounded Y before selecting.
                    // Example: (40,10), (20,50), (20,30) becomes (20,30), (20,50), (40,10), so
                    // with selectOnlyOne the leftmost and then topmost block is chosen.
                    newDatas = newDatas.OrderBy(data => (int)Math.Round((data as IProgramStructureBlockData).Location.X)).ThenBy(data => (int)Math.Round((data as IProgramStructureBlockData).Location.Y)).ToList();
                    if (selectOnlyOne)
                    {
                        this.SelectDatas(new List<IProgramStructureData>() { newDatas.FirstOrDefault() });
                    }
                    else
                    {
                        this.SelectDatas(newDatas);
                    }
                }

                var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
                // Scrolls the cursor cell into view when neither coordinate is negative.
                if (0.0 <= selectTool.CursorCellPosition.X)
                {
                    if (0.0 <= selectTool.CursorCellPosition.Y)
                    {
                        this.EnsureVisible(selectTool.CursorCellPosition);
                    }
                }
                // The event sink is resumed before painting, the reverse of the order used at the
                // start.
                this.diagram.Model.EventSink.Resume();
                this.diagram.EndUpdateDiagram();
                this.diagram.UpdateView();
            }
        }

        /// <summary>
        /// Rebuilds existing blocks from their updated datas and reconciles their outgoing
        /// connectors. Datas with no matching block are skipped. A null or empty list does nothing
        /// and does not set Modified.
        /// </summary>
        public void PartialUpdate(List<IProgramStructureData> updateDatas)
        {
            if (updateDatas == null || !updateDatas.Any())
            {
                return;
            }

            this.Modified = true;

            using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                this.diagram.BeginUpdateDiagram();
                this.diagram.Model.EventSink.Pause();

                if (this.m_filtering)
                {
                    this.UnFilter();
                }

                var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;

                // Same snapshot as in DeleteDatas: the selection, the active node, the active
                // connector's source block and the cursor are saved before Clear().
                var activeNode = selectTool.ActiveNode;
                var selectableNodes = selectTool.SelectNodes.ToList();
                ProgramStructureBlock srcBlockOfActiveLineConnector = null;
                var lc = selectTool.ActiveNode as ProgramStructureLineConnector;
                if (lc != null)
                {
                    srcBlockOfActiveLineConnector = lc.FromNode as ProgramStructureBlock;
                }
                var cursorPosition = selectTool.CursorCellPosition;

                selectTool.Clear();

                // Suspends pending additions, so any OnDataNameChanged call made before the
                // matching resume removes the old key now and queues the new one. Collision
                // processing is held back too, so rebuilt blocks that grow are not pushed apart
                // while the others are still being rebuilt.
                this.SuspendAddPendingInfo();
                var layoutManager = this.diagram.LayoutManager as ProgramStructureLayoutManager;
                layoutManager.SuspendCollisionProcess();

                List<ILayoutableNode> addedNode = new List<ILayoutableNode>();
                foreach (var updateData in updateDatas)
                {
                    // Blocks are matched by reference to their data. Data with no block on the
                    // diagram is ignored.
                    var updateBlock = this.GetBlock(updateData);
                    if (updateBlock != null)
                    {
                        // The block is rebuilt first, then its leaving connectors are reconciled
                        // against its current destination list.
                        updateBlock.Rebuilding();
                        var eventSinkForUpdate = this.diagram.Model.EventSink as ProgramStructureDocumentEventSink;
                        eventSinkForUpdate?.RemoveUnnecessaryEvent();
                        this.UpdateLeavingLineConnector(updateBlock);
                        addedNode.Add(updateBlock);
                    }
                }

                // Collision processing resumes before the queued connector positions are written,
                // and both happen before the layout below.
                layoutManager.ResumeCollisionProcess();
                this.ResumeAddPendingInfo();

                // Collision layout runs for one rebuilt block at a time, from top to bottom.
                // Example: blocks with tops 80, 20 and 50 are handled in the order 20, 50, 80, so
                // a block that grows pushes blocks below it before those blocks are processed.
                foreach (var node in addedNode.OrderBy(lNode => { return lNode.GetLayoutRectangle().Y; }))
                {
                    List<ILayoutableNode> target = new List<ILayoutableNode>();
                    target.Add(node);
                    layoutManager.CollisionLayout(target);
                }

                // Passing false allows the full previous selection to come back when every saved
                // node still exists.
                this.SettingSelectionAfterDeleteNode(selectableNodes, activeNode, srcBlockOfActiveLineConnector, false);

                // As in DeleteDatas, the cursor is restored only when both coordinates are
                // strictly positive.
                if (cursorPosition.X > 0 && cursorPosition.Y > 0)
                {
                    selectTool.SetCursorCellPosition(cursorPosition.X, cursorPosition.Y);
                }

                if (0 <= selectTool.CursorCellPosition.X)
                {
                    if (0 <= selectTool.CursorCellPosition.Y)
                    {
                        this.EnsureVisible(selectTool.CursorCellPosition);
                    }
                }


                this.diagram.Model.EventSink.Resume();
                this.diagram.EndUpdateDiagram();
                this.diagram.UpdateView();
            }
        }


        /// <summary>
        /// Edit-mode command that shifts every node at or beyond the cursor row (or column) by one
        /// grid cell. Insert moves them down or right; delete moves them up or left. It does
        /// nothing while a node is active.
        /// </summary>
        public void InsertOrDeleteRowCol(bool row, bool insert)
        {
            // View mode ignores the command.
            if(this.EditorMode == EditorMode.View)
            {
                return;
            }
            var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
            // The cursor must be free, with no active node, and at least one coordinate must be
            // above zero. A cursor at the origin or hidden at (-1, -1) cancels the command.
            if(selectTool.ActiveNode != null || (selectTool.CursorCellPosition.X <= 0 && selectTool.CursorCellPosition.Y <= 0))
            {
                return;
            }
            List<ILayoutableNode> targetBlocks = new List<ILayoutableNode>();
            if (row)
            {
                // Example with a grid height of 20 and the cursor at Y 60: insert shifts nodes
                // whose top is at least 60; delete shifts nodes whose top is at least 80, leaving
                // the cursor row to be closed up. Both sides are rounded so fractional positions
                // still compare equal.
                float targetY = insert ? selectTool.CursorCellPosition.Y : (selectTool.CursorCellPosition.Y + LayoutConstants.GridHeight);
                targetBlocks = this.diagram.Model.Nodes.OfType<ILayoutableNode>().Where(node => (Math.Round(node.GetLayoutRectangle().Top) >= Math.Round(targetY))).ToList();
            }
            else
            {
                // The same rule along X: delete starts one grid width to the right of the cursor
                // column.
                float targetX = insert ? selectTool.CursorCellPosition.X : (selectTool.CursorCellPosition.X + LayoutConstants.GridWidth);
                targetBlocks = this.diagram.Model.Nodes.OfType<ILayoutableNode>().Where(node => (Math.Round(node.GetLayoutRectangle().Left) >= Math.Round(targetX))).ToList();
            }

            // If no node lies at or beyond the target line, the diagram is left untouched.
            if (!targetBlocks.Any())
            {
                return;
            }

            // The offset is in grid cells, not model units: (0, +1) inserts a row, (0, -1) deletes
            // one, and (±1, 0) does the same for columns.
            int gridX = 0;
            int gridY = 0;
            if (row)
            {
                gridY = insert ? 1 : -1;
            }
            else
            {
                gridX = insert ? 1 : -1;
            }
            Point gridOffset = new Point(gridX, gridY);



            var layoutManager = this.diagram.LayoutManager as ProgramStructureLayoutManager;
            this.diagram.BeginUpdateDiagram();
            this.diagram.Model.EventSink.Pause();
            layoutManager.SuspendCollisionProcess();
            // The third argument is true only for deletion; it is passed through to
            // MoveNotCollisionBlocks.
            layoutManager.MoveNotCollisionBlocks(targetBlocks, gridOffset, !insert);
            layoutManager.ResumeCollisionProcess();
            this.diagram.Model.EventSink.Resume();
            this.diagram.EndUpdateDiagram();
            this.diagram.UpdateView();

        }
        #endregion

        #region ==================================データ取得
        /// <summary>
        /// Collects the data of every node that carries program structure data, in model order.
        /// </summary>
        public List<IProgramStructureData> GetAllDatas()
        {
            return this.diagram.Model.Nodes.OfType<IProgramStructureDataAccessor>().Select(node => node.ProgramStructureData).ToList();
        }

        /// <summary>
        /// Splits the current selection into block data and connector endpoint pairs. Both lists
        /// are created fresh on each call, so they are empty when nothing is selected.
        /// </summary>
        public void GetSelectNodeDatas(out List<ISelectNodeData> blockDatas, out List<ISelectNodeData> connectorDatas)
        {
            blockDatas = new List<ISelectNodeData>();
            connectorDatas = new List<ISelectNodeData>();

            List<ISelectableNode> selectNodes = null;
            selectNodes = (this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool).SelectNodes;
            // Any selected node that exposes program structure data is reported as block data.
            foreach (var node in selectNodes.OfType<IProgramStructureDataAccessor>())
            {
                blockDatas.Add(new SelectBlockData(node.ProgramStructureData));
            }
            // Each selected connector is reported by the data of the nodes at its two ends.
            foreach (var connector in selectNodes.OfType<ProgramStructureLineConnector>())
            {
                var edge = connector as ConnectorBase;
                var from = edge.FromNode as IProgramStructureDataAccessor;
                var to = edge.ToNode as IProgramStructureDataAccessor;
                if (from == null || to == null)
                {
                    return;
                }
                connectorDatas.Add(new SelectConnectorData(from.ProgramStructureData, to.ProgramStructureData));
            }
            return;
        }

        /// <summary>
        /// Returns the active node's data: block data for a block, a from/to pair for a connector,
        /// or null when nothing is active or a connector's ends carry no data.
        /// </summary>
        public ISelectNodeData GetActiveNodeData()
        {
            var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
            if (selectTool.ActiveNode == null)
            {
                return null;
            }
            ISelectNodeData ret = null;
            var blockData = selectTool.ActiveNode as IProgramStructureDataAccessor;
            if (blockData != null)
            {
                ret = new SelectBlockData(blockData.ProgramStructureData);
            }
            else
            {
                var connector = selectTool.ActiveNode as ProgramStructureLineConnector;
                if (connector != null)
                {
                    var from = connector.FromNode as IProgramStructureDataAccessor;
                    var to = connector.ToNode as IProgramStructureDataAccessor;
                    if (from != null && to != null)
                    {
                        ret = new SelectConnectorData(from.ProgramStructureData, to.ProgramStructureData);
                    }
                }
            }
            return ret;
        }
        #endregion

        #region ==================================設定
        /// <summary>
        /// Selects the blocks for the given datas and returns the select tool's result. It returns
        /// false for null or empty input. The list is copied before it is reversed, so the caller's
        /// list keeps its order.
        /// </summary>
        public bool SelectDatas(List<IProgramStructureData> datas)
        {
            bool ret = false;

            if (datas == null || !datas.Any())
            {
                return ret;
            }
            var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;

            List<IProgramStructureData> copyOfData = new List<IProgramStructureData>(datas);
            copyOfData.Reverse();


            if (!selectTool.SelectBlock(copyOfData))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expands or collapses every visible block. Blocks hidden by a filter keep their state.
        /// ExpandCollapse receives the negated flag.
        /// </summary>
        public void ExpandCollapseAllNodes(bool expand)
        {
            using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                this.diagram.BeginUpdateDiagram();

                var layoutManager = (this.diagram.LayoutManager as ProgramStructureLayoutManager);
                layoutManager.SuspendCollisionProcess();

                foreach (var block in this.diagram.Model.Nodes.OfType<ProgramStructureBlock>().Where(node => node.Visible))
                {
                    block.ExpandCollapse(!expand);
                }

                layoutManager.ResumeCollisionProcess();
                this.diagram.EndUpdateDiagram();
                this.diagram.UpdateView();
            }
        }

        /// <summary>
        /// Moves the scroll bars to the edges named by the flags. The virtual scroll bounds are
        /// cleared first so the bars use the model's own extent.
        /// </summary>
        public void ScrollView(ScrollType type)
        {
            this.diagram.ScrollVirtualBounds = RectangleF.Empty;
            if (type.HasFlag(ScrollType.Top))
            {
                this.diagram.VScrollBar.Value = this.diagram.VScrollBar.Minimum;
            }
            else if (type.HasFlag(ScrollType.Bottom))
            {
                // This is the largest value a WinForms scroll bar reaches through user scrolling.
                // Example: Maximum 1000 and LargeChange 200 give 801, which shows the last page.
                this.diagram.VScrollBar.Value = this.diagram.VScrollBar.Maximum - this.diagram.VScrollBar.LargeChange + 1;
            }


            if (type.HasFlag(ScrollType.Leftmost))
            {
                this.diagram.HScrollBar.Value = this.diagram.HScrollBar.Minimum;
            }
            else if (type.HasFlag(ScrollType.Rightmost))
            {
                this.diagram.HScrollBar.Value = this.diagram.HScrollBar.Maximum - this.diagram.HScrollBar.LargeChange + 1;
            }
        }

        /// <summary>
        /// The data may belong to a block or to one of its children; DataToBlock resolves both to
        /// the owning block. Returns false when no block matches.
        /// </summary>
        public bool CanExpandCollapse(IProgramStructureData data)
        {
            var targetNode = this.DataToBlock(data);
            if (targetNode == null)
            {
                return false;
            }

            return targetNode.CanExpandCollapse();
        }

        /// <summary>
        /// Toggles the block that owns the data and repaints. Unknown data only causes a repaint.
        /// </summary>
        public void ExpandCollapse(IProgramStructureData data)
        {
            using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                this.diagram.BeginUpdateDiagram();
                var targetNode = this.DataToBlock(data);
                if (targetNode != null)
                {
                    targetNode.ExpandCollapse();
                }
                this.diagram.EndUpdateDiagram();
                this.diagram.UpdateView();
            }
        }

        /// <summary>
        /// Setting true hides everything that is not highlighted or selected. Setting false shows
        /// all nodes again. The setter runs its action every time, even when the value does not
        /// change.
        /// </summary>
        public bool FilterHighlightNode
        {
            get
            {
                return this.m_filtering;
            }
            set
            {
                if (value)
                {
                    this.Filter();
                }
                else
                {
                    this.UnFilter();
                }
            }
        }

        /// <summary>
        /// Zoom as a percentage. The value goes straight to the view magnification, and the logical
        /// size is recomputed so the scroll range matches the new scale.
        /// </summary>
        public int ZoomScale
        {
            get
            {
                return this.m_zoomScale;
            }
            set
            {
                if (value != this.m_zoomScale)
                {
                    this.m_zoomScale = value;
                    this.diagram.View.Magnification = (float)value;
                    this.UpdateModelSize();
                }
            }
        }

        /// <summary>
        /// Reads and writes the hosted diagram's flag. Changes reach subscribers through
        /// diagram_ModifiedChanged and ModifiedChanged.
        /// </summary>
        public bool Modified
        {
            get
            {
                return this.diagram.Modified;
            }
            set
            {
                this.diagram.Modified = value;
            }
        }

        /// <summary>
        /// Switching modes re-applies grid, connection-point and cursor settings every time, even
        /// when the same mode is set again. Entering Edit mode removes any filter first.
        /// </summary>
        public EditorMode EditorMode
        {
            get => this.m_editorMode;
            set
            {
                using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
                {
                    this.diagram.BeginUpdateDiagram();

                    this.m_editorMode = value;

                    // Editing works on all nodes, so a filter cannot stay active in Edit mode.
                    if (EditorMode.Edit == this.m_editorMode)
                    {
                        if (this.m_filtering)
                        {
                            this.UnFilter();
                        }
                    }
                    // Connection points and the grid are shown only in Edit mode. The logical size
                    // is then recomputed, because the cursor cell only extends it in Edit mode.
                    this.ShowConnectionPoint(EditorMode.Edit == this.m_editorMode);
                    this.ShowGrid(EditorMode.Edit == this.m_editorMode);
                    this.UpdateModelSize();
                    this.diagram.EndUpdateDiagram();
                    this.diagram.UpdateView();
                }
            }
        }

        /// <summary>
        /// True while the active tool is in the middle of a mouse action, or while the controller's
        /// text edit box is open.
        /// </summary>
        public bool Editing
        {
            get
            {
                if (this.diagram.Controller.ActiveTool != null && this.diagram.Controller.ActiveTool.InAction)
                {
                    return true;
                }
                if (this.TextEditing)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reports only the controller's label-editing state, without the tool actions that Editing
        /// also checks.
        /// </summary>
        public bool TextEditing
        {
            get
            {
                return (this.diagram.Controller as ProgramStructureDiagramController).Editing;
            }
        }

        /// <summary>
        /// Does nothing after Terminate. If the managed Focus() call fails, the Win32 call sets
        /// focus on the diagram's window handle directly.
        /// </summary>
        public void SetFocus()
        {
            if (this.diagram == null)
            {
                return;
            }
            if (!this.diagram.Focus())
            {
                SetFocus(diagram.Handle);
            }
        }

        /// <summary>
        /// Returns the select tool's cursor cell in model coordinates. A value of (-1, -1) means
        /// the cursor is hidden.
        /// </summary>
        public PointF GetCursorCellPosition()
        {
            return (this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool).CursorCellPosition;
        }

        /// <summary>
        /// Returns the data of every block with an edge entering the block for this data, one entry
        /// per edge. A source connected twice therefore appears twice. The data must belong to a
        /// block on the diagram.
        /// </summary>
        public List<IProgramStructureData> GetSrcBlockDatas(IProgramStructureData data)
        {
            var tgtBlock = this.DataToBlock(data);

            var tgtDatas = new List<IProgramStructureData>();
            foreach (IGraphEdge edge in tgtBlock.EdgesEntering)
            {
                ProgramStructureBlock srcBlock = edge.FromNode as ProgramStructureBlock;
                tgtDatas.Add(srcBlock.ProgramStructureData);
            }

            return tgtDatas;
        }

        /// <summary>
        /// Passes a control-relative point to the controller, which converts it to model
        /// coordinates using the current zoom and scroll.
        /// </summary>
        public PointF ConvertToModelCoordinates(PointF mouseLocation)
        {
            return this.diagram.Controller.ConvertToModelCoordinates(mouseLocation);
        }

        public EditorMode GetEditorMode()
        {
            return this.EditorMode;
        }

        /// <summary>
        /// Returns an empty rectangle once the diagram has been detached.
        /// </summary>
        public System.Drawing.Rectangle GetDisplayRectangle()
        {
            if (this.diagram == null)
            {
                return System.Drawing.Rectangle.Empty;
            }
            return this.diagram.DisplayRectangle;
        }

        #endregion

        #region ==================================コールバック ダブルクリック
        /// <summary>
        /// Only nodes that carry program structure data react. In Edit mode the edit box opens too,
        /// unless a move is in progress.
        /// </summary>
        public void OnMouseDoubleClick(Node node)
        {
            var accessor = node as IProgramStructureDataAccessor;
            if (accessor == null)
            {
                return;
            }
            //m_diagram.Controller.ActiveToolのInAcitonを呼び出してエラーを防ぐため、先にイベントを伝播をさせる
            this.OnDoubleClicked(new BlockDoubleClickEventArgs(accessor.ProgramStructureData, ModifierKeys));

            // View mode only raises the event.
            if (EditorMode.Edit == this.EditorMode)
            {
                #region ---------Edit mode(Editing is possible)
                var moveTool = this.diagram.Controller.ActiveTool as ProgramStructureMoveTool;
                if (moveTool != null)
                {
                    // A double click that ends a drag must not open the edit box.
                    if (moveTool.IsMoving())
                    {
                        return;
                    }
                }
                var diagramController = this.diagram.Controller as ProgramStructureDiagramController;
                diagramController.ShowEditBox(node);
                #endregion
            }
        }


        /// <summary>
        /// All of this runs only when EditStart has subscribers. Otherwise nothing is scrolled
        /// either.
        /// </summary>
        public void OnBeforeEditStart(EditStartEventArgs eventArgs)
        {
            if (this.EditStart != null)
            {
                var arguments = eventArgs as LabelModifyStartEventArgs;
                if (arguments != null)
                {
                    var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
                    // For a block, only its top-left corner is scrolled to. For any other active
                    // node, its whole bounds are used.
                    if (selectTool.ActiveNode as ProgramStructureBlock != null)
                    {
                        this.EnsureVisible(selectTool.ActiveNode.BoundingRectangle.Location);
                    }
                    else
                    {
                        this.EnsureVisible(selectTool.ActiveNode);
                    }
                }
                // When a new block is about to be created, the cursor cell where it will appear is
                // brought into view.
                var argsOfCreate = eventArgs as ProgramBlockCreateStartEventArgs;
                if (argsOfCreate != null)
                {
                    var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
                    this.EnsureVisible(selectTool.CursorCellPosition);
                }
                this.EditStart(this, eventArgs);
            }
        }

        /// <summary>
        /// Forwards the finishing notification unchanged to EditFinishing subscribers.
        /// </summary>
        public void OnBeforeEditFinishing(EditFinishEventArgs eventArgs)
        {
            if (this.EditFinishing != null)
            {
                this.EditFinishing(this, eventArgs);
            }
        }

        /// <summary>
        /// Forwards the finished notification unchanged to EditFinished subscribers.
        /// </summary>
        public void OnAfterEditFinished(EditFinishEventArgs eventArgs)
        {
            if (this.EditFinished != null)
            {
                this.EditFinished(this, eventArgs);
            }
        }

        /// <summary>
        /// When a block's name changes, each block with a connector into it has its stored
        /// connector position moved from the old name key to the new one. Example: a source holding
        /// "A" -&gt; position gets "B" -&gt; the same position when the target is renamed from A to
        /// B.
        /// </summary>
        public void OnDataNameChanged(Node node, string beforeName, string afterName)
        {
            var targetBlock = node as ProgramStructureBlock;
            if (targetBlock == null)
            {
                return;
            }

            foreach (IGraphEdge edge in targetBlock.EdgesEntering)
            {
                var srcBlock = edge.FromNode as ProgramStructureBlock;
                if (srcBlock != null)
                {
                    var srcData = srcBlock.ProgramStructureData as IProgramStructureBlockData;
                    object position = null;
                    if (srcData.UserDatas.TryGetValue(beforeName, out position))
                    {
                        // While pending additions are suspended, the old key is removed at once
                        // and the new key is queued, to be written when the suspend count returns
                        // to zero.
                        if (this.IsSuspendAddPendingUserData)
                        {
                            srcData.UserDatas.Remove(beforeName);
                            m_pendingUserDataInfo.Add(new ConnectorAddInfo(srcData, afterName, (string)position));
                        }
                        else
                        {
                            // If the new name already has an entry, both entries are left as they
                            // are.
                            if (!srcData.UserDatas.ContainsKey(afterName))
                            {
                                srcData.UserDatas.Remove(beforeName);
                                srcData.UserDatas.Add(afterName, position);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every call sets Modified. When a node is given, a label change rebuilds that block and
        /// restores a matching selection, and a size change rebuilds it and lays it out again. If
        /// both flags are set, only the label path runs.
        /// </summary>
        public void OnNotifyProgramStructureDataChanged(ProgramStructureDataEditType editType, Node needUpdateTarget = null)
        {
            this.Modified = true;

            if (needUpdateTarget != null)
            {
                if (editType.HasFlag(ProgramStructureDataEditType.Label))
                {
                    var block = needUpdateTarget as ProgramStructureBlock;
                    if (block != null)
                    {
                        var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
                        var activeNode = selectTool.ActiveNode;
                        var selectNodes = new List<ISelectableNode>();
                        // Only the first selected node is kept for reselection. If nothing is
                        // selected, the changed block itself becomes both the selection and the
                        // active node.
                        selectNodes.Add(selectTool.SelectNodes.FirstOrDefault());

                        if (selectTool.SelectNodes.FirstOrDefault() == null)
                        {
                            selectNodes.Clear();
                            selectNodes.Add(needUpdateTarget as ISelectableNode);
                            activeNode = needUpdateTarget;
                        }

                        // If the active node is a child inside the first selected block, its index
                        // among that block's nodes is recorded. After Rebuilding replaces the
                        // children, the child at the same index can be reselected.
                        int activeIndex = -1;
                        if (activeNode != null && !(activeNode is ProgramStructureBlock))
                        {
                            var block2 = selectNodes.First() as ProgramStructureBlock;
                            if (block2 != null)
                            {
                                activeIndex = block2.Nodes.IndexOf(activeNode);
                            }
                        }

                        this.diagram.BeginUpdateDiagram();
                        this.diagram.Model.EventSink.Pause();

                        selectTool.Clear();
                        block.Rebuilding();
                        var eventSinkForUpdate = this.diagram.Model.EventSink as ProgramStructureDocumentEventSink;
                        eventSinkForUpdate?.RemoveUnnecessaryEvent();

                        // If the old active node survived the rebuild, the saved selection is
                        // restored as it was.
                        if (diagram.Model.Nodes.Contains(activeNode))
                        {
                            selectTool.SelectNode(selectNodes, activeNode);
                        }
                        else
                        {
                            // Otherwise the child at the recorded index is chosen, or the block
                            // itself when the index is -1 or out of range.
                            Node target = null;
                            var block2 = selectNodes.First() as ProgramStructureBlock;
                            if (block2 != null && block2.Nodes != null && 0 <= activeIndex && activeIndex < block2.Nodes.Count)
                            {
                                target = block2.Nodes[activeIndex];
                            }
                            if (target == null)
                            {
                                target = block2;
                            }
                            selectTool.SelectNode(selectNodes, target);
                        }

                        this.diagram.Model.EventSink.Resume();
                        this.diagram.EndUpdateDiagram();
                        this.diagram.UpdateView();
                    }
                }
                else if (editType.HasFlag(ProgramStructureDataEditType.Size))
                {
                    // Size change: the block is rebuilt, aligned to the grid, pushed clear of
                    // overlapping blocks and selected with no active child. Then the logical size
                    // is updated, all while collision processing and events are held back.
                    var block = needUpdateTarget as ProgramStructureBlock;
                    if (block != null)
                    {
                        var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
                        var layoutManager = this.diagram.LayoutManager as ProgramStructureLayoutManager;

                        this.diagram.BeginUpdateDiagram();
                        this.diagram.Model.EventSink.Pause();
                        layoutManager.SuspendCollisionProcess();

                        selectTool.Clear();
                        block.Rebuilding();
                        var eventSinkForUpdate = this.diagram.Model.EventSink as ProgramStructureDocumentEventSink;
                        eventSinkForUpdate?.RemoveUnnecessaryEvent();

                        List<ISelectableNode> selectNodes = new List<ISelectableNode>();
                        List<ILayoutableNode> addedNode = new List<ILayoutableNode>();
                        selectNodes.Add(block);
                        addedNode.Add(block);

                        layoutManager.FitToGrid(block);
                        layoutManager.CollisionLayout(addedNode);

                        selectTool.SelectNode(selectNodes, null);
                        this.UpdateModelSize();

                        layoutManager.ResumeCollisionProcess();

                        this.diagram.Model.EventSink.Resume();
                        this.diagram.EndUpdateDiagram();
                        this.diagram.UpdateView();
                    }
                }
            }
        }

        /// <summary>
        /// After a keyboard move, only the first moved node is scrolled into view.
        /// </summary>
        public void OnNodeMovedForKeyOperation(List<Node> nodes)
        {
            if (nodes != null && nodes.Any())
            {
                this.EnsureVisible(nodes.FirstOrDefault());
            }
        }
        #endregion

        #region ==================================補助関数
        /// <summary>
        /// Shows or hides the grid and resets the select tool to match. In Edit mode the tool
        /// refreshes its status; in View mode the top-left block is selected.
        /// </summary>
        private void ShowGrid(bool show)
        {
            this.diagram.View.Grid.Visible = show;
            var st = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
            if (show)
            {
                st.UpdateStatus();
            }
            else
            {
                st.SelectLeftTopBlock();
            }

            // An active node keeps its position. Otherwise the cursor cell is parked.
            if (st.ActiveNode != null)
            {
                return;
            }
            // Example: entering Edit mode with nothing active puts the cursor at (0, 0); View mode
            // hides it at (-1, -1).
            var cursorCellPosition = show ? 0 : -1;
            st.SetCursorCellPosition(cursorCellPosition, cursorCellPosition);
        }

        /// <summary>
        /// Each block shows or hides its connection points; connectors are not affected.
        /// </summary>
        private void ShowConnectionPoint(bool show)
        {
            foreach (var node in this.diagram.Model.Nodes.OfType<ProgramStructureBlock>())
            {
                node.ShowConnectionPoint(show);
            }
        }

        /// <summary>
        /// Hides every selectable node that is neither highlighted nor selected. The layout manager
        /// is given the remaining visible blocks, so they can be arranged without gaps.
        /// </summary>
        private void Filter()
        {
            this.m_filtering = true;

            using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                this.diagram.BeginUpdateDiagram();

                var filterTargets = new List<ILayoutableNode>();
                foreach (var node in this.diagram.Model.Nodes.OfType<ISelectableNode>())
                {
                    // A connector that stays highlighted or selected is left visible, but only
                    // blocks are passed on to the layout manager.
                    if (node.SelectState.HasFlag(SelectState.Highlight) || node.SelectState.HasFlag(SelectState.Select))
                    {
                        (node as Node).Visible = true;
                        if (node is ProgramStructureBlock)
                        {
                            filterTargets.Add(node as ProgramStructureBlock);
                        }
                    }
                    else
                    {
                        (node as Node).Visible = false;
                    }
                }

                (this.diagram.LayoutManager as ProgramStructureLayoutManager).Filter(filterTargets);

                this.diagram.EndUpdateDiagram();
                this.diagram.UpdateView();
            }

        }

        /// <summary>
        /// Shows every node again and lets the layout manager undo its filtered arrangement. It
        /// runs whether or not a filter is active.
        /// </summary>
        private void UnFilter()
        {
            this.m_filtering = false;

            using (var wait = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                this.diagram.BeginUpdateDiagram();

                foreach (Node node in this.diagram.Model.Nodes)
                {
                    node.Visible = true;
                }

                (this.diagram.LayoutManager as ProgramStructureLayoutManager).UnFilter();

                this.diagram.EndUpdateDiagram();
                this.diagram.UpdateView();
            }
        }



        /// <summary>
        /// Creates one block at (0, 0) for each root data, then follows destinations depth-first to
        /// create and connect the blocks reachable from it. The final positions come from the
        /// layout pass that Show runs afterwards.
        /// </summary>
        private void CreateNodes(List<IProgramStructureData> rootDatas)
        {
            var blockDictionary = new Dictionary<IProgramStructureProgramBlockData, ProgramStructureBlock>();
            foreach (var rootData in rootDatas)
            {
                var blockData = rootData as IProgramStructureProgramBlockData;
                ProgramStructureBlock rootBlock = new ProgramStructureBlock(0, 0, blockData, this, this, this.diagram.Model.MeasurementUnits, this.DispProperty);
                this.diagram.Model.AppendChild(rootBlock);
                var eventSinkForUpdate = this.diagram.Model.EventSink as ProgramStructureDocumentEventSink;
                eventSinkForUpdate?.RemoveUnnecessaryEvent();


                // Dictionary.Add throws if this root was already created as a destination of an
                // earlier root. Show's handler then marks the diagram broken.
                blockDictionary.Add(blockData, rootBlock);
                this.MakeDstNodes(rootBlock, blockDictionary);
            }



            // Once all blocks and connectors exist, every connector is moved to the back of the
            // z-order.
            var lineConnector = this.diagram.Model.Nodes.OfType<ProgramStructureLineConnector>().ToList();
            foreach (var item in lineConnector)
            {
                this.diagram.Model.SendToBack(item); // ConnectorをGroupの下に持って行かないと描画の際にへんなことになる
            }

        }

        /// <summary>
        /// Recursive step of CreateNodes. For each destination of srcNode, it either links to a
        /// block that already exists or creates the block and then visits its destinations. The
        /// dictionary stops cycles from recursing forever.
        /// </summary>
        private void MakeDstNodes(ProgramStructureBlock srcNode, Dictionary<IProgramStructureProgramBlockData, ProgramStructureBlock> dicCreatedNodes)
        {
            foreach (var dstItem in srcNode.ProgramStructureData.DstDatas)
            {
                var dstBlockData = dstItem.Item1 as IProgramStructureProgramBlockData;
                ProgramStructureBlock dstNode = null;
                // An existing destination gets a connector only if srcNode has no leaving edge to
                // it yet, so repeated destination entries produce one connector.
                if (dicCreatedNodes.TryGetValue(dstBlockData, out dstNode))
                {
                    //blockが作成済みならedgeをつなげるだけ

                    bool isAlreadyEdgeExist = false;
                    //既に作成済みのconnectionであればconnectorを再作成しない
                    foreach (IGraphEdge leaving in srcNode.EdgesLeaving)
                    {
                        if (dstNode == leaving.ToNode)
                        {
                            //既に作成済みのconnectionということ
                            isAlreadyEdgeExist = true;
                            break;
                        }
                    }

                    if (!isAlreadyEdgeExist)
                    {
                        this.ConnectNodes(srcNode, dstNode, ConnectDirections.Right);
                    }
                }
                else
                {
                    // A new destination block is recorded in the dictionary before the recursion,
                    // so any cycle back to it finds it and only connects.
                    dstNode = new ProgramStructureBlock(0, 0, dstBlockData, this, this, this.diagram.Model.MeasurementUnits, this.DispProperty);
                    this.diagram.Model.AppendChild(dstNode);
                    var eventSinkForUpdate = this.diagram.Model.EventSink as ProgramStructureDocumentEventSink;
                    eventSinkForUpdate?.RemoveUnnecessaryEvent();

                    dicCreatedNodes.Add(dstBlockData, dstNode);

                    this.ConnectNodes(srcNode, dstNode, ConnectDirections.Right);

                    MakeDstNodes(dstNode, dicCreatedNodes);
                }
            }
        }

        /// <summary>
        /// Creates a connector from srcNode to dstNode. It uses the attachment sides stored in the
        /// source's UserDatas under the destination's label if there are any; otherwise it uses the
        /// given direction and stores the sides it picks. isBackMove sends the connector behind the
        /// blocks.
        /// </summary>
        private void ConnectNodes(ProgramStructureBlock srcNode, ProgramStructureBlock dstNode, ConnectDirections direction, bool isBackMove = false)
        {
            if (srcNode == null || dstNode == null)
            {
                return;
            }

            //ユーザーデータに座標情報が残っていたらこちらで再接続、なければ渡されたdirectionで接続
            var blockData = srcNode.ProgramStructureData as IProgramStructureBlockData;
            // The key is the destination's Label. Renames go through OnDataNameChanged and
            // deletions through DeleteLineConnector so that this key stays correct.
            string dataName = (dstNode.ProgramStructureData as IProgramStructureBlockData).Label;
            string connectorPosition = string.Empty;
            var connector = new ProgramStructureLineConnector(this);

            // Attaches one connector end to the block side named by a stored position. Values
            // outside the four sides leave that end unattached.
            Action<ProgramStructureBlock, RelativePosition, EndPoint> blockConnectionPoint = (block, blockPosition, connectorPoint) =>
            {
                switch (blockPosition)
                {
                    case RelativePosition.Top:
                        block.TopConnectionPoint.TryConnect(connectorPoint);
                        break;
                    case RelativePosition.Bottom:
                        block.BottomConnectionPoint.TryConnect(connectorPoint);
                        break;
                    case RelativePosition.Left:
                        block.LeftConnectionPoint.TryConnect(connectorPoint);
                        break;
                    case RelativePosition.Right:
                        block.RightConnectionPoint.TryConnect(connectorPoint);
                        break;
                    default:
                        break;
                }
            };

            // No stored position yet: attach using the requested direction, then record the two
            // sides. The tail starts on the source's side facing the destination, and the head
            // ends on the destination's opposite side.
            if (!blockData.UserDatas.ContainsKey(dataName))
            {
                switch (direction)
                {
                    case ConnectDirections.Up:
                        srcNode.TopConnectionPoint.TryConnect(connector.TailEndPoint);
                        dstNode.BottomConnectionPoint.TryConnect(connector.HeadEndPoint);

                        // The stored value is the two sides as RelativePosition integers joined by
                        // a colon, source first. The else branch below splits that format back
                        // apart.
                        connectorPosition = (int)(srcNode.TopConnectionPoint as ProgramStructureConnectionPoint).RelativePosition + ":" + (int)(dstNode.BottomConnectionPoint as ProgramStructureConnectionPoint).RelativePosition;
                        blockData.UserDatas.Add(dataName, connectorPosition);
                        break;
                    case ConnectDirections.Down:
                        srcNode.BottomConnectionPoint.TryConnect(connector.TailEndPoint);
                        dstNode.TopConnectionPoint.TryConnect(connector.HeadEndPoint);

                        connectorPosition = (int)(srcNode.BottomConnectionPoint as ProgramStructureConnectionPoint).RelativePosition + ":" + (int)(dstNode.TopConnectionPoint as ProgramStructureConnectionPoint).RelativePosition;
                        blockData.UserDatas.Add(dataName, connectorPosition);
                        break;
                    case ConnectDirections.Left:
                        srcNode.LeftConnectionPoint.TryConnect(connector.TailEndPoint);
                        dstNode.RightConnectionPoint.TryConnect(connector.HeadEndPoint);

                        connectorPosition = (int)(srcNode.LeftConnectionPoint as ProgramStructureConnectionPoint).RelativePosition + ":" + (int)(dstNode.RightConnectionPoint as ProgramStructureConnectionPoint).RelativePosition;
                        blockData.UserDatas.Add(dataName, connectorPosition);
                        break;
                    case ConnectDirections.Right:
                        srcNode.RightConnectionPoint.TryConnect(connector.TailEndPoint);
                        dstNode.LeftConnectionPoint.TryConnect(connector.HeadEndPoint);

                        connectorPosition = (int)(srcNode.RightConnectionPoint as ProgramStructureConnectionPoint).RelativePosition + ":" + (int)(dstNode.LeftConnectionPoint as ProgramStructureConnectionPoint).RelativePosition;
                        blockData.UserDatas.Add(dataName, connectorPosition);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                RelativePosition srcNodePosition = RelativePosition.Bottom;
                RelativePosition dstNodePosition = RelativePosition.Bottom;
                // A stored position overrides the direction argument. Each half is parsed back
                // into a RelativePosition and attached to the matching side.
                string[] blockPosition = (blockData.UserDatas[dataName] as string).Split(':');
                Enum.TryParse<RelativePosition>(blockPosition[0], out srcNodePosition);
                Enum.TryParse<RelativePosition>(blockPosition[1], out dstNodePosition);
                blockConnectionPoint.Invoke(srcNode, srcNodePosition, connector.TailEndPoint);
                blockConnectionPoint.Invoke(dstNode, dstNodePosition, connector.HeadEndPoint);
            }

            // The connector joins the model only after both ends are attached.
            this.diagram.Model.AppendChild(connector);
            if (isBackMove)
            {
                this.diagram.Model.SendToBack(connector);
            }
        }

        /// <summary>
        /// In Edit mode a resize changes the visible area, and with it the logical size. Calls made
        /// during disposal, before Initialize or after Terminate are ignored.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.Disposing || this.IsDisposed || this.diagram == null || this.Model == null)
            {
                return;
            }
            if (EditorMode.Edit == this.EditorMode)
            {
                if (!this.ClientRectangle.IsEmpty)
                {
                    this.UpdateModelSize();
                }
            }
        }

        /// <summary>
        /// Sets the model's logical size, which the scroll range follows. The size is the larger of
        /// the visible area and the area covering all nodes (plus, in Edit mode, the cursor cell),
        /// with a margin of two cells on each axis where the content goes past the view.
        /// </summary>
        private void UpdateModelSize()
        {
            this.diagram.View.ScrollVirtualBounds = RectangleF.Empty;
            var displayRectangle = this.diagram.Controller.ConvertToModelCoordinates(this.diagram.DisplayRectangle);
            // Empty diagram: View mode simply uses the visible area. Edit mode also grows it to
            // reach past the cursor cell.
            if (this.diagram.Model.Nodes.IsEmpty)
            {
                if (EditorMode.View == this.EditorMode)
                {
                    this.diagram.Model.LogicalSize = new SizeF(displayRectangle.Width, displayRectangle.Height);
                    return;
                }
                var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
                var size = new SizeF(displayRectangle.Width, displayRectangle.Height);
                if (0 < selectTool.CursorCellPosition.X)
                {
                    if (0 < selectTool.CursorCellPosition.Y)
                    {
                        // Example with a grid width of 20, a visible width of 300 and the cursor
                        // at X 340: 340 + 20 = 360 is wider than 300, so the width becomes 360 +
                        // 40 = 400.
                        if (size.Width < selectTool.CursorCellPosition.X + LayoutConstants.GridWidth)
                        {
                            size.Width = selectTool.CursorCellPosition.X + LayoutConstants.GridWidth;
                            size.Width += LayoutConstants.GridWidth * 2;
                        }
                        if (size.Height < selectTool.CursorCellPosition.Y + LayoutConstants.GridHeight)
                        {
                            size.Height = selectTool.CursorCellPosition.Y + LayoutConstants.GridHeight;
                            size.Height += LayoutConstants.GridHeight * 2;
                        }
                    }
                }
                this.diagram.Model.LogicalSize = size;
                return;
            }
            var rect = this.GetAllNodesBoundingRectangle();

            // In Edit mode the bounding rectangle is stretched to include the cursor cell, so the
            // cursor can sit past the last block.
            if (EditorMode.Edit == this.EditorMode)
            {
                var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
                if (0 < selectTool.CursorCellPosition.X)
                {
                    if (0 < selectTool.CursorCellPosition.Y)
                    {
                        if (rect.Right < selectTool.CursorCellPosition.X + LayoutConstants.GridWidth)
                        {
                            rect.Width += (selectTool.CursorCellPosition.X + LayoutConstants.GridWidth) - rect.Right;
                        }
                        if (rect.Bottom < selectTool.CursorCellPosition.Y + LayoutConstants.GridHeight)
                        {
                            rect.Height += (selectTool.CursorCellPosition.Y + LayoutConstants.GridHeight) - rect.Bottom;
                        }
                    }
                }
            }

            // A margin of two grid cells on each axis, kept only on axes where the content extends
            // past the visible area.
            var rightMargin = new SizeF(LayoutConstants.GridWidth * 2, LayoutConstants.GridHeight * 2);
            // If the view reaches past the content on an axis, the view's extent is used on that
            // axis with no margin. Example: a view ending at 500 and content ending at 420 give
            // 500 rather than 420 plus margin.
            if (displayRectangle.Width + displayRectangle.X > rect.Width + rect.X)
            {
                rect.Width = displayRectangle.Width;
                rect.X = displayRectangle.X;
                rightMargin.Width = 0;
            }
            if (displayRectangle.Height + displayRectangle.Y > rect.Height + rect.Y)
            {
                rect.Height = displayRectangle.Height;
                rect.Y = displayRectangle.Y;
                rightMargin.Height = 0;
            }
            // The logical size is measured from the model origin, so it includes the rectangle's
            // offset as well as its size.
            this.diagram.Model.LogicalSize = new SizeF(rect.X + rect.Width + rightMargin.Width, rect.Y + rect.Height + rightMargin.Height);
        }

        /// <summary>
        /// Returns the union of all node bounds, or an empty rectangle for an empty model. While
        /// the model is in an update, connectors are left out. Example: blocks at (0,0,40,20) and
        /// (60,30,40,20) give (0,0,100,50).
        /// </summary>
        private RectangleF GetAllNodesBoundingRectangle()
        {
            var ret = RectangleF.Empty;
            var revertToOldMode = this.diagram.Model.InUpdate;
            foreach (Node node in this.diagram.Model.Nodes)
            {
                if (revertToOldMode && node is ConnectorBase)
                    continue;
                var nodeRect = node.BoundingRectangle;
                // While the running result still has an empty size it is replaced rather than
                // joined. This keeps the empty starting rectangle at the origin from being pulled
                // into the union.
                ret = !ret.Size.IsEmpty ? RectangleF.Union(nodeRect, ret) : nodeRect;
            }

            return ret;
        }

        /// <summary>
        /// Scrolls so that the node is fully visible. A node inside a group is scrolled to together
        /// with its group. If the control has no size yet, the scroll is retried on the next client
        /// size change. Null does nothing.
        /// </summary>
        private void EnsureVisible(Node node)
        {
            if (node == null)
            {
                return;
            }
            //アンドゥリドゥ時に元の座標に戻ったにもかかわらず中央に表示されてしまう対策
            RectangleF bounds = (node as IUnitIndependent).GetBoundingRectangle(this.diagram.Model.MeasurementUnits, true);
            // The client rectangle is converted to model coordinates, so the test works at any
            // zoom and scroll position.
            RectangleF displayRectangle = this.diagram.Controller.ConvertToModelCoordinates(this.ClientRectangle);
            if (!displayRectangle.IsEmpty && !displayRectangle.Contains(bounds))
            {
                //グループ内のノードだったら、グループ自身とグループ内ノードの情報を追加する
                Node parentNode = null;
                Node childNode = null;
                // The first Group above the node, if any, decides whether the group and the child
                // are passed to the view together.
                parentNode = GetParentNode<Group>(node);
                if (parentNode != null)
                {
                    childNode = node;
                }

                var view = this.diagram.View as ProgramStructureView;
                if (parentNode != null && childNode != null)
                {
                    view.ScrollToNode(parentNode, childNode);
                }
                else
                {
                    view.ScrollToNode(node, null);
                }
            }
            else if (displayRectangle.IsEmpty)
            {
                // The handler removes itself before retrying, so it runs only once. A retry that
                // still finds an empty area registers a new one-shot handler.
                EventHandler oneShotHandler = null;
                oneShotHandler = (sender, e) =>
                {
                    this.ClientSizeChanged -= oneShotHandler;
                    this.EnsureVisible(node);
                };
                this.ClientSizeChanged += oneShotHandler;
            }
        }

        /// <summary>
        /// Scrolls so that an area around a cursor cell is visible. The area starts one cell up and
        /// to the left of the location, clamped at zero, and is sized to fit the largest block. It
        /// retries after resize when the control has no size yet.
        /// </summary>
        private void EnsureVisible(PointF location)
        {
            RectangleF bounds = RectangleF.Empty;

            var normalizeX = (float)Math.Round(location.X - LayoutConstants.GridWidth);//x,yは図形中央が座標になっているので、マウスカーソルが図形の左と上端に表示されるようにする
            var normalizeY = (float)Math.Round(location.Y - LayoutConstants.GridHeight);
            // Example with a grid of 20 by 20 and location (50, 30): the corner becomes (30, 10).
            // At (10, 10) both values would be -10 and are clamped to 0.
            if (normalizeX < 0)
            {
                normalizeX = 0;
            }
            if (normalizeY < 0)
            {
                normalizeY = 0;
            }

            var width = LayoutConstants.GridWidth * 6; //図形の横幅は1Grid(4) + colOffset(2) = 6の倍数になるが、高さは1Grid(4) + rowOffset(0) = 4の倍数なので、tableの横幅が最大な図形も納まる2倍の大きさにしておく
            var height = LayoutConstants.GridHeight * 2; //図形の縦幅はいっうでも2Grid以内
            bounds = new RectangleF(normalizeX, normalizeY, width, height);

            // Scrolls only when the area is not already fully inside the visible model rectangle.
            RectangleF displayRectangle = this.diagram.Controller.ConvertToModelCoordinates(this.ClientRectangle);
            if (!displayRectangle.IsEmpty && !displayRectangle.Contains(bounds))
            {
                (this.diagram.View as ProgramStructureView).ScrollToLocation(bounds);
            }
            else if (displayRectangle.IsEmpty)
            {
                EventHandler oneShotHandler = null;
                oneShotHandler = (sender, e) =>
                {
                    this.ClientSizeChanged -= oneShotHandler;
                    this.EnsureVisible(location);
                };
                this.ClientSizeChanged += oneShotHandler;
            }
        }

        /// <summary>
        /// Walks up from the node's parent (the node itself is never tested) and returns the first
        /// ancestor of type T. It returns null when the chain ends or a parent is not a Node.
        /// </summary>
        private T GetParentNode<T>(Node node) where T : class, Syncfusion.Windows.Forms.Diagram.INode
        {
            T ret = null;
            for (var move = node; move != null && ret == null; move = move.Parent as Node, ret = move as T)
            {

            }
            return ret;
        }

        /// <summary>
        /// Finds the block whose own data is the given data, or whose data's Children contain it,
        /// comparing by reference. Returns null for null data or no match.
        /// </summary>
        private ProgramStructureBlock DataToBlock(IProgramStructureData data)
        {
            if (data == null)
            {
                return null;
            }

            foreach (var node in this.diagram.Model.Nodes.OfType<ProgramStructureBlock>())
            {
                if (data == node.ProgramStructureData)
                {
                    return node;
                }

                var blockData = node.ProgramStructureData as IProgramStructureProgramBlockData;
                if (blockData == null)
                {
                    return null;
                }
                var matchData = blockData.Children.FirstOrDefault(child => (data == child));
                if (matchData != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the selection back after nodes were removed or rebuilt. If the saved selection and
        /// active node all still exist, they are restored. Otherwise it falls back to a surviving
        /// node, or places the cursor where the lost node was. When nothing was active, nothing is
        /// done.
        /// </summary>
        private void SettingSelectionAfterDeleteNode(List<ISelectableNode> selectableNodes, Node activeNode, ProgramStructureBlock srcBlockOfActiveLineConnector, bool fromDeleteProcess)
        {
            var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
            if (activeNode == null)
            {
                return;
            }

            bool allExist = false;
            // For a delete the full-restore check is skipped, so allExist stays false.
            if (!fromDeleteProcess)
            {
                foreach (var selectableNode in selectableNodes)
                {
                    allExist = true;
                    if (!this.diagram.Model.Nodes.Contains(selectableNode as Node))
                    {
                        allExist = false;
                        break;
                    }
                }
                // The saved selection counts as present only if every selected node and the active
                // node are still in the model.
                if (allExist && this.diagram.Model.Nodes.Contains(activeNode))
                {
                    allExist = true;
                }
                else
                {
                    allExist = false;
                }
            }

            if (allExist)
            {
                selectTool.SelectNode(selectableNodes, activeNode);
            }
            else
            {
                if (!diagram.Model.Nodes.Contains(activeNode))
                {
                    // A removed active block leaves the cursor cell at its old top-left corner.
                    if (activeNode is ProgramStructureBlock)
                    {
                        selectTool.SetCursorCellPosition(activeNode.BoundingRectangle.X, activeNode.BoundingRectangle.Y);
                    }
                    else if (activeNode is ProgramStructureLineConnector)
                    {
                        // For a removed active connector: if its source block also went, the
                        // cursor goes to that block's old corner; if the source survived, the
                        // source is selected. A connector with no source block puts the cursor at
                        // (0, 0).
                        if (srcBlockOfActiveLineConnector != null)
                        {
                            if (!diagram.Model.Nodes.Contains(srcBlockOfActiveLineConnector))
                            {
                                selectTool.SetCursorCellPosition(srcBlockOfActiveLineConnector.BoundingRectangle.X, srcBlockOfActiveLineConnector.BoundingRectangle.Y);
                            }
                            else
                            {
                                var nodes = new List<ISelectableNode>();
                                nodes.Add(srcBlockOfActiveLineConnector);
                                selectTool.SelectNode(nodes);
                            }
                        }
                        else
                        {
                            selectTool.SetCursorCellPosition(0, 0);
                        }
                    }
                    else
                    {
                        // For any other active node, the first saved selected node is reselected
                        // if it survived. Otherwise the cursor goes to its old selection
                        // rectangle.
                        if (diagram.Model.Nodes.Contains(selectableNodes.FirstOrDefault() as Node))
                        {
                            List<ISelectableNode> nodes = new List<ISelectableNode>();
                            nodes.Add(selectableNodes.FirstOrDefault());
                            selectTool.SelectNode(nodes);
                        }
                        else
                        {
                            selectTool.SetCursorCellPosition(selectableNodes.FirstOrDefault().GetSelectRectangle().X, selectableNodes.FirstOrDefault().GetSelectRectangle().Y);
                        }
                    }
                }
                else
                {
                    // The active node survived but the rest of the selection did not fully: the
                    // first saved node is selected again with the old active node.
                    List<ISelectableNode> nodes = new List<ISelectableNode>();
                    nodes.Add(selectableNodes.FirstOrDefault());
                    selectTool.SelectNode(nodes, activeNode);
                }
            }
        }

        /// <summary>
        /// Linear search, by reference, for the block whose data is exactly this data. Unlike
        /// DataToBlock, child data does not match.
        /// </summary>
        private ProgramStructureBlock GetBlock(IProgramStructureData programStructureData)
        {
            foreach (var node in this.diagram.Model.Nodes.OfType<ProgramStructureBlock>())
            {
                if (programStructureData == node.ProgramStructureData)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls nest. Each call must be matched by one ResumeAddPendingInfo.
        /// </summary>
        private void SuspendAddPendingInfo()
        {
            this.m_pendingUserDataSuspendCount++;
        }

        /// <summary>
        /// Extra resumes while the count is already zero are ignored. The queued entries are
        /// written exactly when the count drops from one to zero.
        /// </summary>
        private void ResumeAddPendingInfo()
        {
            if (this.IsSuspendAddPendingUserData)
            {
                --this.m_pendingUserDataSuspendCount;
                if (this.m_pendingUserDataSuspendCount == 0)
                {
                    this.AddPendingUserdataInfo();
                }
            }
        }

        /// <summary>
        /// True while at least one suspension is open.
        /// </summary>
        private bool IsSuspendAddPendingUserData => 0 < this.m_pendingUserDataSuspendCount;

        /// <summary>
        /// A deferred UserDatas entry: the block data to write into, the key, and the
        /// connector-position string stored under it.
        /// </summary>
        private class ConnectorAddInfo : UserDatasAddInfo
        {
            public IProgramStructureBlockData TargetBlockData { get; private set; }
            public string DataName { get; set; }
            public string ConnectorPosition { get; private set; }

            public ConnectorAddInfo(IProgramStructureBlockData targetBlockData, string dataName, string connectorPosition)
            {
                this.TargetBlockData = targetBlockData;
                this.DataName = dataName;
                this.ConnectorPosition = connectorPosition;
            }
        }

        /// <summary>
        /// Writes each queued connector-position entry into its block's UserDatas, then empties the
        /// queue. Entries of other types are dropped when the queue is cleared.
        /// </summary>
        private void AddPendingUserdataInfo()
        {
            foreach (var info in this.m_pendingUserDataInfo)
            {
                var connectorInfo = info as ConnectorAddInfo;
                if (connectorInfo != null)
                {
                    connectorInfo.TargetBlockData.UserDatas.Add(connectorInfo.DataName, connectorInfo.ConnectorPosition);
                    continue;
                }
            }
            this.m_pendingUserDataInfo.Clear();
        }

        #region ==========ProgramStructureLineConnectorの接続方法更新==========

        /// <summary>
        /// Makes the block's leaving connectors match its data's destination list. Connectors to
        /// blocks that are no longer destinations are deleted. Missing ones are created on the side
        /// that faces the destination. Stored positions for labels that are no longer destinations
        /// are removed.
        /// </summary>
        private void UpdateLeavingLineConnector(ProgramStructureBlock targetBlock)
        {
            // Destination datas without duplicates, in first-seen order.
            var srcDstBlockData = new List<IProgramStructureBlockData>();
            foreach (var dstData in targetBlock.ProgramStructureData.DstDatas)
            {
                if (!srcDstBlockData.Contains(dstData.Item1 as IProgramStructureBlockData))
                {
                    srcDstBlockData.Add(dstData.Item1 as IProgramStructureBlockData);
                }
            }

            var dstBlockData = new List<IProgramStructureBlockData>();
            // Existing connectors that still point at a listed destination are kept, and that
            // destination is marked as already connected.
            foreach (IGraphEdge edge in targetBlock.EdgesLeaving)
            {
                var dstData = edge.ToNode as IProgramStructureDataAccessor;
                if (dstData != null)
                {
                    if (srcDstBlockData.Contains(dstData.ProgramStructureData))
                    {
                        dstBlockData.Add(dstData.ProgramStructureData as IProgramStructureBlockData);
                    }
                    else
                    {
                        this.DeleteLineConnector(edge as ConnectorBase);
                    }
                }
            }

            var blockData = targetBlock.ProgramStructureData as IProgramStructureBlockData;
            foreach (var dstData in srcDstBlockData)
            {
                if (!dstBlockData.Contains(dstData))
                {
                    // The side follows the data rectangles. Example: a block at X 0 with width 40
                    // and a destination at X 60 connects Right; if they overlap horizontally, a
                    // destination with a larger Y connects Down and one with a smaller Y connects
                    // Up. Overlapping with equal Y creates no connector.
                    if (blockData.Location.X + blockData.Size.Width < dstData.Location.X)
                    {
                        //dstData : ProgramStructureBlock
                        this.ConnectNodes(targetBlock, this.GetBlock(dstData), ConnectDirections.Right, true);
                    }
                    else if (blockData.Location.X > dstData.Location.X + dstData.Size.Width)
                    {
                        this.ConnectNodes(targetBlock, this.GetBlock(dstData), ConnectDirections.Left, true);
                    }
                    else if (blockData.Location.Y < dstData.Location.Y)
                    {
                        this.ConnectNodes(targetBlock, this.GetBlock(dstData), ConnectDirections.Down, true);
                    }
                    else if (blockData.Location.Y > dstData.Location.Y)
                    {
                        this.ConnectNodes(targetBlock, this.GetBlock(dstData), ConnectDirections.Up, true);
                    }
                }
            }


            // All keys currently in the block's UserDatas, compared below with the labels of the
            // current destinations.
            List<string> connectorPositionLabelList = new List<string>();
            foreach (var indexList in blockData.UserDatas)
            {
                connectorPositionLabelList.Add(indexList.Key);
            }
            List<string> dstBlockLabelList = new List<string>();
            foreach (var indexList in srcDstBlockData)
            {
                if (!dstBlockLabelList.Contains(indexList.Label))
                {
                    dstBlockLabelList.Add(indexList.Label);
                }
            }


            // Pruning happens only when the number of stored keys differs from the number of
            // destination labels. Every key that is not a current destination's label is then
            // removed.
            if (connectorPositionLabelList.Count != dstBlockLabelList.Count)
            {
                foreach (var item in connectorPositionLabelList)
                {
                    if (!dstBlockLabelList.Contains(item))
                    {
                        blockData.UserDatas.Remove(item);
                    }

                }
            }
        }

        /// <summary>
        /// Detaches and removes a connector, then drops the source block's stored position for its
        /// destination. Nothing happens unless both ends sit on ProgramStructureConnectionPoint
        /// ports.
        /// </summary>
        private void DeleteLineConnector(ConnectorBase connector)
        {
            var fromBlock = connector.FromNode as ProgramStructureBlock;
            var toBlock = connector.ToNode as ProgramStructureBlock;
            var blockData = fromBlock.ProgramStructureData as IProgramStructureBlockData;
            // The head is the end on the destination block and the tail the end on the source, as
            // attached by ConnectNodes.
            var head = connector.HeadEndPoint.Port as ProgramStructureConnectionPoint;
            var tail = connector.TailEndPoint.Port as ProgramStructureConnectionPoint;
            if (head != null && tail != null)
            {
                head.Disconnect(connector.HeadEndPoint);
                tail.Disconnect(connector.TailEndPoint);
                this.diagram.Model.Nodes.Remove(connector);
                // The key removed is the destination's DataNameLabel.
                if (blockData.UserDatas.ContainsKey(toBlock.DataNameLabel))
                {
                    blockData.UserDatas.Remove(toBlock.DataNameLabel);
                }
            }
        }

        /// <summary>
        /// Maps a side to the block's connection point on that side. Any other value gives null.
        /// </summary>
        private ConnectionPoint GetConnectionPoint(ProgramStructureBlock block, RelativePosition relativePosition)
        {
            ConnectionPoint ret = null;

            switch (relativePosition)
            {
                case RelativePosition.Top:
                    ret = block.TopConnectionPoint;
                    break;
                case RelativePosition.Bottom:
                    ret = block.BottomConnectionPoint;
                    break;
                case RelativePosition.Right:
                    ret = block.RightConnectionPoint;
                    break;
                case RelativePosition.Left:
                    ret = block.LeftConnectionPoint;
                    break;
            }
            return ret;
        }
        #endregion
        #endregion

        #region  Event
        /// <summary>
        /// Raises DoubleClicked only when it has subscribers.
        /// </summary>
        protected void OnDoubleClicked(DoubleClickEventArgs evtArgs)
        {
            if (this.DoubleClicked != null)
            {
                this.DoubleClicked(this, evtArgs);
            }
        }

        /// <summary>
        /// Turns the diagram's context-menu request into this control's ShowContextMenu event, then
        /// cancels the library's own handling. With no subscribers, the request passes through
        /// unchanged.
        /// </summary>
        private void diagram_ShowContextMenu(object sender, Syncfusion.Windows.Forms.ShowContextMenuEventArgs evtArgs)
        {
            if (this.ShowContextMenu != null)
            {
                Point mousePoint = evtArgs.Point;
                {
                    // The test uses the control's client area, so a click on a scroll bar counts
                    // as outside it.
                    if (!this.ClientRectangle.Contains(this.PointToClient(mousePoint)))
                    {
                        mousePoint = this.PointToScreen(new Point(0, 0));//スクロールバー上でコンテキストメニューが出た場合は、表示しているダイアグラムの左上に表示
                    }
                }
                var editing = this.Editing;//コンテキストメニューを呼び出すと編集モードがリセットされてしまうので、リセットされる前に取得しておく
                this.ShowContextMenu(this, new ShowContextMenuEventArgs(mousePoint, editing));
                // Cancelling stops the library from showing its own menu as well.
                evtArgs.Cancel = true;
            }
        }

        /// <summary>
        /// After any layout pass, the active node is scrolled into view and the logical size is
        /// recomputed so the scroll range covers the new positions.
        /// </summary>
        private void layoutManager_LayoutCompleted(object sender, Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion.LayoutCompletedEventArgs evtArgs)
        {
            var selectTool = this.diagram.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
            this.EnsureVisible(selectTool.ActiveNode);
            this.UpdateModelSize();
        }

        /// <summary>
        /// Every change of active node brings the new node into view.
        /// </summary>
        private void selectTool_ActiveNodeChanged(object sender, ActiveNodeChangedEventArgs evtArgs)
        {
            this.EnsureVisible(evtArgs.ActiveNode);
        }

        /// <summary>
        /// The cursor cell affects the logical size only in Edit mode. Moving it there triggers a
        /// resize and a scroll.
        /// </summary>
        private void selectTool_CursorCellPositionChanged(object sender, CursorCellPositionChangedEventArgs evtArgs)
        {
            if (EditorMode.Edit == this.EditorMode)
            {
                // A cursor hidden at (-1, -1) is skipped. A cursor with at least one non-negative
                // coordinate is processed.
                if (0 <= evtArgs.Location.X || 0 <= evtArgs.Location.Y)
                {
                    //new カーソルセルポジションがDocumentRectangleに影響を与えるので書いておく必要がある
                    this.UpdateModelSize();
                    this.EnsureVisible(evtArgs.Location);
                }
            }
        }

        /// <summary>
        /// Relays the change with this control as the sender.
        /// </summary>
        private void diagram_ModifiedChanged(object sender, EventArgs evtArgs)
        {
            if (this.ModifiedChanged != null)
            {
                this.ModifiedChanged(this, evtArgs);
            }
        }
        #endregion

        #region  破棄処理
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container. On the fresh path the diagram and model were already removed
            // from it, so they are not disposed here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region  ==================================Windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramStructureDiagram));
            this.diagram = new Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion.ProgramStructureDiagram(this.components, this, this);
            this.Model = new Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion.ProgramStructureModel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.diagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Model)).BeginInit();
            this.SuspendLayout();
            // 
            // diagram
            // 
            this.diagram.Controller.PasteOffset = new System.Drawing.SizeF(10F, 10F);
            this.diagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagram.HScroll = true;
            this.diagram.LayoutManager = null;
            this.diagram.Location = new System.Drawing.Point(0, 0);
            this.diagram.Model = null;
            this.diagram.Name = "diagram";
            this.diagram.ScrollVirtualBounds = new System.Drawing.RectangleF(0F, 0F, 0F, 0F);
            this.diagram.Size = new System.Drawing.Size(1, 1);
            this.diagram.SmartSizeBox = false;
            this.diagram.TabIndex = 3;
            this.diagram.View.ClientRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.diagram.View.Controller = this.diagram.Controller;
            this.diagram.View.Grid.MinPixelSpacing = 4F;
            this.diagram.View.PasteOffsetX = 0;
            this.diagram.View.PasteOffsetY = 0;
            this.diagram.View.ScrollVirtualBounds = new System.Drawing.RectangleF(0F, 0F, 0F, 0F);
            this.diagram.VScroll = true;
            // 
            // Model
            // 
            this.Model.BackgroundStyle.PathBrushStyle = Syncfusion.Windows.Forms.Diagram.PathGradientBrushStyle.RectangleCenter;
            this.Model.DocumentScale.DisplayName = "No Scale";
            this.Model.DocumentScale.Height = 1F;
            this.Model.DocumentScale.Width = 1F;
            this.Model.DocumentSize.Height = ProgramStructureDiagram.defaultLogicalSize.Height;
            this.Model.DocumentSize.Width = ProgramStructureDiagram.defaultLogicalSize.Width;
            this.Model.LineStyle.DashPattern = null;
            this.Model.LineStyle.LineColor = System.Drawing.Color.Black;
            this.Model.LogicalSize = ProgramStructureDiagram.defaultLogicalSize;
            this.Model.ShadowStyle.Color = System.Drawing.Color.DimGray;
            this.Model.ShadowStyle.ColorAlphaFactor = 255;
            this.Model.ShadowStyle.ForeColor = System.Drawing.Color.DimGray;
            this.Model.ShadowStyle.ForeColorAlphaFactor = 255;
            // 
            // ProgramStructureDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.diagram);
            this.Name = "ProgramStructureDiagram";
            ((System.ComponentModel.ISupportInitialize)(this.diagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Model)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
