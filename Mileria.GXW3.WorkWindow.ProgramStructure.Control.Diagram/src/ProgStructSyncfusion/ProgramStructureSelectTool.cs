/*
 * Implements the selection tool for a Syncfusion diagram of program-structure blocks and the lines
 * that connect them. It turns clicks, rubber-band drags, and arrow or Tab keys into four pieces of
 * state: a list of selected nodes, one active node, a grid-aligned cell cursor, and a set of
 * highlighted upstream and downstream nodes. Hit tests on mouse move decide which single-action
 * tool (line link, endpoint move, resize or move) a later mouse-down hands control to. Most state
 * changes pass through UpdateSelection, which may merge the request with the current selection
 * using the live Shift and Ctrl key state. It then writes SelectNodes and ActiveNode and
 * recomputes highlights inside a BeginUpdateDiagram/EndUpdateDiagram bracket. The editor mode
 * reported by the diagram accessor decides whether the empty-cell cursor exists and how arrow keys
 * move between nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// プログラム構成フォーム選択ツールクラス
    /// </summary>
    internal class ProgramStructureSelectTool : UITool, IDisposable
    {
        #region 外部関数
        /// <summary>
        /// Win32 GetKeyState gives a key's state as of the message being processed; IsKeyPress
        /// treats a negative result, meaning the high bit is set, as the key being held down.
        /// AdjustSelection uses this to read Shift, Ctrl and Tab.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("USER32.dll")]
        private static extern short GetKeyState(int nVirtKey);
        #endregion

        #region メンバ

        /// <summary>
        /// 廃棄の状態
        /// </summary>
        private bool m_disposed;
        //選択ノードリスト
        internal List<ISelectableNode> SelectNodes
        {
            get
            {
                return m_selectNodeList;
            }
            set
            {
                // The setter first clears the Select flag on every node in the old list and then
                // sets it on each new node, so the flag always matches the list contents. Both
                // passes run inside a diagram update bracket with the link manager paused around
                // them.
                m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);
                Controller.Model.LinkManager.Pause();
                foreach (var node in m_selectNodeList)
                {
                    node.SelectState &= ~SelectState.Select;
                }
                m_selectNodeList.Clear();
                // A null value leaves the selection empty. The same list object is cleared and
                // refilled rather than replaced, so a reference taken from the getter sees the new
                // contents. A node that appears twice in value is added twice.
                if (null != value)
                {
                    foreach (var node in value)
                    {
                        node.SelectState |= SelectState.Select;
                        m_selectNodeList.Add(node);
                    }
                }
                // Resume and EndUpdateDiagram are called in the reverse order of
                // BeginUpdateDiagram and Pause at the start of the setter, so the pause sits
                // inside the update bracket.
                Controller.Model.LinkManager.Resume();
                m_programStructureUpdater.EndUpdateDiagram();
            }
        }
        //選択ノードリスト
        private List<ISelectableNode> m_selectNodeList = new List<ISelectableNode>();

        //注目ノードリスト
        private HashSet<ISelectableNode> HighlightNodes
        {
            get
            {
                return m_highlightNodeList;
            }
            set
            {
                // A null value only empties the set and returns, without the Pause/Resume used by
                // the non-null path.
                if (null == value)
                {
                    m_highlightNodeList.Clear();
                    return;
                }
                // Same pattern as SelectNodes: the Highlight flag is removed from the old members
                // before it is put on the new ones. Because the backing store is a HashSet, each
                // node is flagged and stored only once.
                Controller.Model.LinkManager.Pause();
                foreach (var node in m_highlightNodeList)
                {
                    node.SelectState &= ~SelectState.Highlight;
                }
                m_highlightNodeList.Clear();
                foreach (var node in value)
                {
                    node.SelectState |= SelectState.Highlight;
                    m_highlightNodeList.Add(node);
                }
                Controller.Model.LinkManager.Resume();
            }
        }
        //注目ノードリスト
        private HashSet<ISelectableNode> m_highlightNodeList = new HashSet<ISelectableNode>();

        //アクティブノード
        internal Node ActiveNode
        {
            get
            {
                return m_activeNode;
            }
            private set
            {
                // The IsActive flags change only when a different node is assigned. The old node
                // loses its flag before the new one gains it, so this setter leaves at most one
                // node flagged. A Node that is not an ISelectableNode can still become active, but
                // it carries no flag.
                if (value != m_activeNode)
                {
                    if (m_activeNode is ISelectableNode)
                    {
                        ((ISelectableNode)m_activeNode).IsActive = false;
                    }
                    m_activeNode = value;
                    if (m_activeNode is ISelectableNode)
                    {
                        ((ISelectableNode)m_activeNode).IsActive = true;
                    }
                }
                // ActiveNodeChanged is raised on every assignment, even when the value is
                // unchanged. Each UpdateSelection call therefore notifies listeners again, which
                // UpdateStatus relies on.
                OnActiveNodeChanged(m_activeNode);
            }
        }
        //アクティブノード
        private Node m_activeNode;

        //ドラックの状態
        public bool Dragging
        {
            get
            {
                return m_dragging;
            }
            set
            {
                // Only a real change stores the value and calls OnDraggingChanged, which
                // invalidates the whole client area so the rubber band is drawn or removed.
                if (m_dragging != value)
                {
                    m_dragging = value;
                    OnDraggingChanged(value);
                }
            }
        }
        //ドラッグ中かどうか
        private bool m_dragging;

        //カーソルセル位置
        internal PointF CursorCellPosition
        {
            get
            {
                return m_cursorCellPosition;
            }
            private set
            {
                // CursorCellPositionChanged is raised only when the point actually changes. The
                // value (-1,-1), which is also the initial value, means no cell cursor is shown;
                // SetCursorCellPositionImpl is the only code that assigns it.
                if (value != m_cursorCellPosition)
                {
                    m_cursorCellPosition = value;
                    OnCursorCellPositionChanged(m_cursorCellPosition);
                }
            }
        }
        //カーソルセル位置
        private PointF m_cursorCellPosition = new PointF(-1.0f, -1.0f);

        //アクティブフォームになるツールプロパティ
        private ProgramStructureSingleActionTools ProgramStructureToolToActivate { get; set; }

        /// <summary>
        /// プログラム構成フォーム接続オブジェクト
        /// </summary>
        private IProgramStructureUpdater m_programStructureUpdater;

        /// <summary>
        /// ダイアグラム・アクセス・オブジェクト
        /// </summary>
        private IDiagramAccessor m_diagramAccessor;

        /// <summary>
        /// プログラム構成フォーム通知オブジェクト
        /// </summary>
        private IProgramStructureNotify m_programStructureNotify;

        /// <summary>
        /// レイアウトプロバイダオブジェクト
        /// </summary>
        private ILayoutProvider m_layoutProvider;

        #endregion

        #region イベント
        /// <summary>
        /// Raised from the CursorCellPosition setter with the new snapped location, or (-1,-1) when
        /// the cursor is hidden.
        /// </summary>
        internal event EventHandler<CursorCellPositionChangedEventArgs> CursorCellPositionChanged;
        /// <summary>
        /// Raised from the ActiveNode setter on every assignment, carrying the node that is now
        /// active, which may be null.
        /// </summary>
        internal event EventHandler<ActiveNodeChangedEventArgs> ActiveNodeChanged;
        #endregion
        /// <summary>
        /// プログラム構成フォーム選択ツールクラスのコンストラクタです。
        /// </summary>
        /// <param name="controller">コントローラオブジェクト</param>
        /// <param name="programStructureUpdater">プログラム構成フォーム接続オブジェクト</param>
        /// <param name="diagramAccessor">ダイアグラム・アクセス・オブジェクト</param>
        /// <param name="programStructureNotify">プログラム構成フォーム通知オブジェクト</param>
        /// <param name="layoutProvider">レイアウトプロバイダオブジェクト</param>
        public ProgramStructureSelectTool(DiagramController controller, IProgramStructureUpdater programStructureUpdater, IDiagramAccessor diagramAccessor, IProgramStructureNotify programStructureNotify, ILayoutProvider layoutProvider)
            : base(controller, Syncfusion.Windows.Forms.Diagram.Resources.Strings.Toolnames.Get("SelectTool"))
        {
            // These collaborators are also passed on to every tool this selector creates (resize,
            // move, handle move). SetDiagramObject can later replace the accessor and the notify
            // object.
            m_programStructureUpdater = programStructureUpdater;
            m_diagramAccessor = diagramAccessor;
            m_programStructureNotify = programStructureNotify;
            m_layoutProvider = layoutProvider;
            // Marks this tool as not single-action in the Syncfusion tool model, which it relies
            // on to keep its own InAction gesture state across mouse events.
            SingleActionTool = false;
            // Both handlers are detached only in Dispose(true). Until then the viewer and model
            // event sinks keep a reference to this tool and keep calling it.
            Controller.Viewer.EventSink.NodeCollectionChanged += EventSink_NodeCollectionChanged;
            Controller.Model.EventSink.PropertyChanged += EventSink_PropertyChanged;
            //初期化完了時に左上ブロックを選択
            if (controller.Model.Nodes.OfType<ISelectableNode>()
                            .Where(node => node.IsSelectable && (node as Node).Visible)
                            .Any())
            {
                // Runs only when at least one selectable, visible node exists. SelectLeftTopBlock
                // considers blocks only, so a diagram with nothing but visible lines ends up with
                // no selection.
                SelectLeftTopBlock();
            }
        }

        /// <summary>
        /// プログラム構成フォーム選択ツールのデストラクタです。
        /// </summary>
        ~ProgramStructureSelectTool()
        {
            // The finalizer passes false, so the event handlers are not detached on this path;
            // only the disposed flag is set.
            Dispose(false);
        }

        /// <summary>
        /// リソースの開放を行います。
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) detaches the handlers, and SuppressFinalize then stops the finalizer
            // from running the cleanup again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを開放を行います。
        /// </summary>
        /// <param name="disposing">フラグ</param>
        private void Dispose(bool disposing)
        {
            // 既に廃棄されているか？
            if (m_disposed)
            {
                // Repeated Dispose calls, or a finalizer after Dispose, do nothing once the flag
                // is set.
                return;
            }
            // フラグを立てる
            if (disposing)
            {
                // Removes the same handler instances that the constructor added, so the
                // controller's sinks stop calling this tool.
                Controller.Viewer.EventSink.NodeCollectionChanged -= EventSink_NodeCollectionChanged;
                Controller.Model.EventSink.PropertyChanged -= EventSink_PropertyChanged;
            }
            m_disposed = true;
        }
        /// <summary>
        /// ツールの終了処理を行います。
        /// </summary>
        public override void DeactivateTool()
        {
            // After base deactivation, any drag in progress is cancelled. The Dragging setter
            // refreshes the view only if it was true.
            base.DeactivateTool();
            Dragging = false;
        }

        /// <summary>
        /// ツールの中止処理を行います。
        /// </summary>
        public override Tool Abort()
        {
            // Abort also clears the drag flag, so a cancelled rubber band is not left marked as
            // dragging; the tool chosen by base is returned unchanged.
            Tool tool = base.Abort();
            if (Dragging == true)
            {
                Dragging = false;
            }
            return tool;
        }

        /// <summary>
        /// マウスダウンを行います。
        /// </summary>
        /// <param name="evtArgs">イベントデータ</param>
        /// <returns>ツールの中止処理を行います。</returns>
        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            // If the controller recorded that a dialog was shown on this mouse-down, the flag is
            // consumed and the click is swallowed. Selection and InAction stay as they were.
            if ((Controller as ProgramStructureDiagramController).IsShowDialogOnMouseDown)
            {
                (Controller as ProgramStructureDiagramController).IsShowDialogOnMouseDown = false;
                return this;
            }
            // A second mouse-down while a click or drag gesture is already under way is ignored.
            if (InAction)
            {
                return this;
            }

            // Base processing uses ToolToActivate, chosen during the last mouse move by ToolCheck,
            // and may return a different tool built by one of the Perform overrides below. When it
            // returns this tool, the press starts a selection gesture.
            Tool ptool = base.ProcessMouseDown(evtArgs);

            if (System.Windows.Forms.MouseButtons.Left == evtArgs.Button)
            {
                // Line linking is this tool's own kind of pending action, so base knows nothing
                // about it and it is handled here. PerformLineLink hands the gesture to the shared
                // LineLinkTool.
                if (ProgramStructureSingleActionTools.LineLinkTool == ProgramStructureToolToActivate)
                {
                    ptool = PerformLineLink(evtArgs);
                    // Both pending-tool markers are reset and InAction stays false, so the next
                    // mouse-down starts clean and this tool's mouse-up path does not treat the
                    // release as a selection.
                    ToolToActivate = SingleActionTools.None;
                    ProgramStructureToolToActivate = ProgramStructureSingleActionTools.None;
                    InAction = false;
                }
                else if (ptool == this)
                {
                    // InAction marks a selection gesture in progress. ProcessMouseMove then grows
                    // the rubber band, and ProcessMouseUp decides whether it was a click or a
                    // drag.
                    InAction = true;
                }
            }

            // Returns whichever tool now owns the gesture: this one, a tool from base, or the
            // line-link tool.
            return ptool;
        }

        /// <summary>
        /// マウスムーブを行います。
        /// </summary>
        /// <param name="evtArgs">イベントデータ</param>
        /// <returns>ツールの中止処理を行います。</returns>
        public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            // canRender is set by ToolCheck when a hovered connection point changed its drawn
            // state and needs repainting.
            bool canRender = false;
            CurrentPoint = new Point(evtArgs.X, evtArgs.Y);

            // Hover checks run only when mouse tracking is on and no gesture is active. They set
            // the cursor and the tool a later mouse-down will activate, using model coordinates.
            if (Controller.MouseTrackingEnabled && !InAction)
            {
                PointF ptCurrent = CurrentPoint;
                ptCurrent = Controller.ConvertToModelCoordinates(ptCurrent);
                ToolCheck(ptCurrent, ref canRender);
            }

            // CanRender is reset on each move and set again only by the branches below that
            // recompute WorkRect.
            CanRender = false;

            if (InAction)
            {
                // During a gesture, WorkRect becomes the client-space frame between the press
                // point and the current point. The previous frame is kept in WorkRectPrev, and the
                // ruler display rectangle follows WorkRect.
                WorkRectPrev = WorkRect;
                WorkRect = Geometry.ConvertRectangle(GetFrameRectangle(false));
                m_rulerDisplayRect = WorkRect;
                // The gesture counts as a drag once the frame's area, width or height reaches
                // CursorConstants.CurveRadius. With a threshold of 5, a 1x4 frame (area 4) is
                // still a click, while a 2x3 frame (area 6) is a drag. Once true, Dragging stays
                // true until mouse-up, Abort or DeactivateTool.
                if ((WorkRect.Width * WorkRect.Height >= CursorConstants.CurveRadius) ||
                             (WorkRect.Width >= CursorConstants.CurveRadius) ||
                             (WorkRect.Height >= CursorConstants.CurveRadius))
                {
                    // 矩形が白紙で囲まれていない場合はドラッグ中としてマーク
                    Dragging = true;
                }
                CanRender = true;
            }
            else if (canRender)
            {
                // This branch is reached only when ToolCheck reported a connection-point state
                // change. The shared LineLinkTool registered on the controller holds the currently
                // hovered point.
                ProgramStructureLineLinkTool ptool = Controller.GetTool("LineLinkTool") as ProgramStructureLineLinkTool;

                WorkRectPrev = WorkRect;
                // When a point is still hovered, WorkRect is set to the client-space bounding box
                // of the node that owns it, so rendering covers that node.
                if (null != ptool.CurrentMouseConnectionPoint)
                {
                    Node node = ptool.CurrentMouseConnectionPoint.Container;
                    WorkRect = Geometry.ConvertRectangle(Controller.ConvertFromModelToClientCoordinates(node.BoundingRectangle));
                    m_rulerDisplayRect = WorkRect;
                }
                else
                {
                    WorkRect = WorkRect;
                    m_rulerDisplayRect = WorkRect;
                }
                CanRender = true;
            }

            // A mouse move never switches tools; hand-off to another tool happens only on
            // mouse-down.
            return this;
        }

        /// <summary>
        /// マウスアップを行います。
        /// </summary>
        /// <param name="evtArgs">イベントデータ</param>
        /// <returns>ツールの中止処理を行います。</returns>
        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            // Base processing runs first. If this tool never started a gesture (the press was
            // swallowed, ignored or handed off), its result is returned without touching the
            // selection.
            Tool ptool = base.ProcessMouseUp(evtArgs);

            if (!InAction)
            {
                return ptool;
            }

            // Drag branch. Blocks are tested by their select rectangle against the band, and lines
            // by their own IntersectsWith; only selectable, visible nodes of those two types are
            // considered.
            if (Dragging)
            {
                //最小エリアにブロックが含まれているものを抽出
                List<ISelectableNode> selectedNodes = Controller.Model.Nodes.OfType<ISelectableNode>()
                    .Where((node) => { return node.IsSelectable && (node as Node).Visible && (node.NodeType == NodeType.Block); }).ToList();
                // WorkRect is in client coordinates, so it is converted to model coordinates
                // before being compared with node geometry.
                RectangleF selectRect = Controller.ConvertToModelCoordinates(WorkRect);
                selectedNodes = selectedNodes.Where((node) =>
                {
                    // Each coordinate is truncated toward zero by the int cast, so a select
                    // rectangle at X 10.7 with width 4.9 is tested as X 10, width 4.
                    // RectangleF.IntersectsWith uses strict comparisons, so rectangles that only
                    // touch at an edge do not count.
                    return selectRect.IntersectsWith(new System.Drawing.Rectangle((int)node.GetSelectRectangle().X, (int)node.GetSelectRectangle().Y, (int)node.GetSelectRectangle().Width, (int)node.GetSelectRectangle().Height));
                }).ToList();

                //最小エリアに線が含まれているものを抽出
                List<ISelectableNode> selectedLinkNodes = Controller.Model.Nodes.OfType<ISelectableNode>()
                    .Where((node) => { return node.IsSelectable && (node as Node).Visible && NodeType.Line == node.NodeType; }).ToList();
                // The line hits are appended after the block hits, so before sorting the list
                // holds all blocks first and then all lines.
                selectedLinkNodes = selectedLinkNodes.Where((node) => { return node.IntersectsWith(selectRect); }).ToList();
                selectedNodes.AddRange(selectedLinkNodes);

                // Stays null when the band hit nothing. UpdateSelection then receives no active
                // node from this path.
                Node activeNode = null;

                // Hits are ordered by rounded X and then rounded Y of their select rectangles,
                // left to right and then top to bottom. Next, the node whose PinPoint lies closest
                // to the release point is moved to the front.
                if (selectedNodes.Any())
                {
                    //ブロック、線のリストを対象に原点から近い順に並び変える。
                    selectedNodes = selectedNodes
                                    .OrderBy(node => (int)Math.Round(node.GetSelectRectangle().X))
                                    .ThenBy(node => (int)Math.Round(node.GetSelectRectangle().Y))
                                    .ToList();

                    // The release point is used in model coordinates, the same space as each
                    // node's PinPoint.
                    PointF pos = CurrentPoint;
                    pos = Controller.ConvertToModelCoordinates(pos);

                    // The strict comparison keeps the earlier node in sort order when two
                    // distances are equal. For example, two nodes both 30 units away resolve to
                    // the one with the smaller rounded X.
                    double min = Double.MaxValue;
                    ISelectableNode selectNode = null;

                    //現在のカーソル位置から近い順に選択ノードを並び変え、一番近いノードをアクティブとする。
                    foreach (ISelectableNode node in selectedNodes)
                    {
                        PointF nodePosition = (node as Node).PinPoint;
                        double dist = Geometry.PointDistance(pos, nodePosition);
                        if (min > dist)
                        {
                            selectNode = node;
                            min = dist;
                        }
                    }
                    // Removing and then inserting at index 0 makes the closest node the primary
                    // selection. UpdateSelection, key handling and highlighting all treat the
                    // first element as the primary node.
                    selectedNodes.Remove(selectNode);
                    selectedNodes.Insert(0, selectNode);
                    // The primary node decides which part of it becomes active through
                    // GetActiveNode.
                    activeNode = selectNode.GetActiveNode();
                }

                // The band result is applied if it hit something, or if more than one node was
                // selected before, so an empty band collapses a multi-selection. With exactly one
                // or zero nodes selected and no hits, only edit mode reacts, in the branch below.
                if (selectedNodes.Any() || 1 < SelectNodes.Count)
                {
                    // In edit mode an empty band moves the cell cursor to the release point and
                    // clears the selection, unless AdjustSelection keeps nodes because Shift or
                    // Ctrl is held.
                    if (EditorMode.Edit == m_diagramAccessor.GetEditorMode() && !selectedNodes.Any())
                    {
                        PointF pt = CurrentPoint;
                        pt = Controller.ConvertToModelCoordinates(pt);
                        float x = pt.X;
                        float y = pt.Y;
                        if (Dragging)
                        {
                            x = (0 > x) ? 0 : x;
                            y = (0 > y) ? 0 : y;
                        }
                        // Clamping to 0 matters because SetCursorCellPositionImpl hides the cursor
                        // for any negative coordinate. A release left of or above the origin
                        // therefore snaps to the first selectable cell instead of hiding the
                        // cursor.
                        SetCursorCellPositionImpl(x, y);
                        // The call is not forced, so AdjustSelection merges with the current
                        // selection when Shift or Ctrl is held, and removes a node that is
                        // selected again while Ctrl is held.
                        UpdateSelection(selectedNodes.ToArray(), null);
                    }
                    else
                    {
                        // Outside edit mode an empty hit list also lands here. AdjustSelection
                        // then keeps one node so that a multi-selection collapses instead of
                        // vanishing.
                        UpdateSelection(selectedNodes.ToArray(), activeNode);
                    }
                }
                else if (EditorMode.Edit == m_diagramAccessor.GetEditorMode())
                {
                    // With nothing hit and at most one node selected, edit mode places the cell
                    // cursor at the release point, clamped to non-negative model coordinates, and
                    // clears the selection.
                    PointF pt = CurrentPoint;
                    pt = Controller.ConvertToModelCoordinates(pt);
                    float x = pt.X;
                    float y = pt.Y;
                    x = (0 > x) ? 0 : x;
                    y = (0 > y) ? 0 : y;
                    SetCursorCellPositionImpl(x, y);
                    UpdateSelection(null, null);
                }
            }
            else
            {
                // Click branch. All nodes at the release point are hit-tested in model space, and
                // the first selectable, visible one in the returned collection becomes the clicked
                // target.
                PointF pt = CurrentPoint;
                pt = Controller.ConvertToModelCoordinates(pt);
                var selectNodes = HandlesHitTesting.GetAllNodesAtPoint(Controller.Model, pt);

                ISelectableNode firstFoundTarget = null;
                foreach (Node node in selectNodes)
                {
                    var selectableNode = node as ISelectableNode;
                    if (selectableNode != null && selectableNode.IsSelectable && (node as Node).Visible)
                    {
                        firstFoundTarget = selectableNode;
                        break;
                    }
                }

                // A click on empty space outside edit mode only drops a multi-selection and keeps
                // a single selection. In edit mode it moves the cell cursor to the clicked cell
                // and clears the selection, subject to AdjustSelection.
                if (null == firstFoundTarget)
                {
                    if (EditorMode.Edit != m_diagramAccessor.GetEditorMode())
                    {
                        if (1 < SelectNodes.Count)
                        {
                            UpdateSelection(new ISelectableNode[0], null);
                        }
                    }
                    else
                    {
                        float x = pt.X;
                        float y = pt.Y;
                        x = (0 > x) ? 0 : x;
                        y = (0 > y) ? 0 : y;
                        SetCursorCellPositionImpl(x, y);
                        UpdateSelection(new ISelectableNode[0], null);
                    }
                    // Early returns reset InAction themselves because they skip the shared reset
                    // at the end. Dragging is already false in this branch.
                    InAction = false;
                    return ptool;
                }

                // The clicked node maps the click position to the part that should become active.
                // A null result means no activatable part is there, and the selection is left
                // unchanged.
                Node activeNode = firstFoundTarget.GetActiveNodeFromPosition(new PointF(pt.X, pt.Y));
                if (null == activeNode)
                {
                    InAction = false;
                    return ptool;
                }
                // The click is processed inside a CurrentCurorKeeper scope and a diagram update
                // bracket, so the node's own click reaction and the new selection are applied in
                // one update.
                using (new CurrentCurorKeeper())
                {
                    m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);
                    // OnMouseClick runs before the selection is updated. Its result decides
                    // whether the link manager is paused around EndUpdateDiagram: a false result
                    // pauses it before the update ends and resumes it afterwards.
                    bool isSkipPause = firstFoundTarget.OnMouseClick(evtArgs);
                    UpdateSelection(new ISelectableNode[] { firstFoundTarget }, activeNode);
                    if (!isSkipPause)
                    {
                        Controller.Model.LinkManager.Pause();
                    }
                    m_programStructureUpdater.EndUpdateDiagram();
                    if (!isSkipPause)
                    {
                        Controller.Model.LinkManager.Resume();
                    }
                }
            }

            // Both flags are reset on the normal exit paths, ending the gesture whether it was a
            // click or a drag.
            InAction = false;
            Dragging = false;
            return ptool;
        }

        /// <summary>
        /// キーダウンを行います。
        /// </summary>
        /// <param name="evtArgs">イベントデータ</param>
        /// <returns>ツールを返します。</returns>
        public override Tool ProcessKeyDown(KeyEventArgs evtArgs)
        {
            // Edit-mode keys are handled in three stages, each guarded by Handled:
            // Ctrl+Shift+arrow moves the selected blocks; an arrow with no active node moves the
            // cell cursor; Ctrl+arrow on an active block moves the cursor off the block. The
            // general navigation below runs in every mode.
            if (EditorMode.Edit == m_diagramAccessor.GetEditorMode())
            {
                if (evtArgs.Shift && evtArgs.Control)
                {
                    // Ctrl+Shift+arrow is marked handled even when nothing moves (no selection, a
                    // drag in progress, or no layoutable node), so it never falls through to the
                    // navigation stages below.
                    if ((Keys.Up == evtArgs.KeyCode) ||
                        (Keys.Down == evtArgs.KeyCode) ||
                        (Keys.Left == evtArgs.KeyCode) ||
                        (Keys.Right == evtArgs.KeyCode))
                    {
                        if (!evtArgs.Handled && !Dragging && SelectNodes.Any())
                        {
                            // Only selected nodes that implement ILayoutableNode are moved, so
                            // selected lines are ignored.
                            List<ILayoutableNode> selectedNodes = SelectNodes.OfType<ILayoutableNode>().ToList();
                            if (selectedNodes.Any())
                            {
                                m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);
                                // Each arrow becomes a unit step. For example, Left gives (-1,0)
                                // and Down gives (0,1); how far one step moves is decided by
                                // MoveBlocks.
                                Point dir = Point.Empty;
                                if (Keys.Up == evtArgs.KeyCode)
                                {
                                    dir = new Point(0, -1);
                                }
                                else if (Keys.Down == evtArgs.KeyCode)
                                {
                                    dir = new Point(0, 1);
                                }
                                else if (Keys.Left == evtArgs.KeyCode)
                                {
                                    dir = new Point(-1, 0);
                                }
                                else
                                {
                                    dir = new Point(1, 0);
                                }

                                m_layoutProvider.MoveBlocks(selectedNodes, dir);
                                // Cast<Node> requires every moved ILayoutableNode to also be a
                                // Node; otherwise it throws InvalidCastException.
                                m_programStructureNotify.OnNodeMovedForKeyOperation(selectedNodes.Cast<Node>().ToList());
                                m_programStructureUpdater.EndUpdateDiagram();
                                // The whole client area is invalidated because moved blocks can
                                // drag their connectors anywhere in the view.
                                Controller.UpdateInfo.UpdateRefreshRect(Controller.View.ClientRectangle);
                            }
                        }
                        evtArgs.Handled = true;
                    }
                }

                // Cell-cursor mode needs no active node and a visible cursor, with both
                // coordinates at least 0. Shift and Ctrl are interpreted inside
                // MoveCursorFromCell.
                if (!evtArgs.Handled && !Dragging && null == ActiveNode)
                {
                    if (0.0f <= CursorCellPosition.X && 0.0f <= CursorCellPosition.Y)
                    {
                        if ((Keys.Up == evtArgs.KeyCode) ||
                            (Keys.Down == evtArgs.KeyCode) ||
                            (Keys.Left == evtArgs.KeyCode) ||
                            (Keys.Right == evtArgs.KeyCode))
                        {
                            m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);
                            MoveCursorFromCell(evtArgs);
                            // The order matches the other key paths: move the cursor inside the
                            // update bracket, pause links before EndUpdateDiagram, and resume them
                            // afterwards.
                            Controller.Model.LinkManager.Pause();
                            m_programStructureUpdater.EndUpdateDiagram();
                            Controller.Model.LinkManager.Resume();
                            Controller.UpdateInfo.UpdateRefreshRect(Controller.View.ClientRectangle);
                            evtArgs.Handled = true;
                        }
                    }
                }

                // Ctrl+arrow with an active node: a line consumes the key with no effect, while a
                // block moves the cell cursor to the neighbouring empty cell and clears the
                // selection, because shift is false.
                if (!evtArgs.Handled && !Dragging && null != ActiveNode && evtArgs.Control)
                {
                    if ((Keys.Up == evtArgs.KeyCode) ||
                        (Keys.Down == evtArgs.KeyCode) ||
                        (Keys.Left == evtArgs.KeyCode) ||
                        (Keys.Right == evtArgs.KeyCode))
                    {
                        if (!(ActiveNode is ProgramStructureBlock))
                        {
                            evtArgs.Handled = true;
                        }
                        else
                        {
                            // The Up default is always overwritten, because the switch covers all
                            // four arrow keys that passed the check above.
                            Destination destination = Destination.Up;
                            switch (evtArgs.KeyCode)
                            {
                                case Keys.Up:
                                    destination = Destination.Up;
                                    break;
                                case Keys.Down:
                                    destination = Destination.Down;
                                    break;
                                case Keys.Left:
                                    destination = Destination.Left;
                                    break;
                                case Keys.Right:
                                    destination = Destination.Right;
                                    break;
                            }
                            m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);
                            MoveCursorFromNodeToCell(destination, false);
                            Controller.Model.LinkManager.Pause();
                            m_programStructureUpdater.EndUpdateDiagram();
                            Controller.Model.LinkManager.Resume();
                            Controller.UpdateInfo.UpdateRefreshRect(Controller.View.ClientRectangle);
                            evtArgs.Handled = true;
                        }
                    }
                }
            }

            // General navigation, which runs in every editor mode. It requires SelectNodes to have
            // a first element whenever ActiveNode is set, because the primary node gets the key
            // first through OnActiveNodeKeyDown.
            if (null != ActiveNode && !evtArgs.Handled && !Dragging)
            {
                using (new CurrentCurorKeeper())
                {
                    m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);
                    SelectNodes.FirstOrDefault().OnActiveNodeKeyDown(evtArgs);
                    // Records whether the node left the key unhandled. In that case the link
                    // manager is paused around EndUpdateDiagram below; a node that handled the key
                    // skips the pause.
                    bool isSkipDoPause = !evtArgs.Handled;
                    if (!evtArgs.Handled)
                    {
                        if ((Keys.Up == evtArgs.KeyCode) ||
                            (Keys.Down == evtArgs.KeyCode) ||
                            (Keys.Left == evtArgs.KeyCode) ||
                            (Keys.Right == evtArgs.KeyCode) ||
                            (Keys.Tab == evtArgs.KeyCode))
                        {
                            Destination destination = Destination.Next;
                            switch (evtArgs.KeyCode)
                            {
                                case Keys.Up:
                                    destination = Destination.Up;
                                    break;
                                case Keys.Down:
                                    destination = Destination.Down;
                                    break;
                                case Keys.Left:
                                    destination = Destination.Left;
                                    break;
                                case Keys.Right:
                                    destination = Destination.Right;
                                    break;
                                case Keys.Tab:
                                    // Tab moves to the next sibling line and Shift+Tab to the
                                    // previous one; GetDestinationNode handles both only when
                                    // starting from a line.
                                    destination = evtArgs.Shift ? Destination.Prev : Destination.Next;
                                    break;
                            }

                            ISelectableNode nextSelectNode = null;
                            Node nextActiveNode = null;
                            bool nextNodeFound = true;
                            // GetNextActiveNode first tries a move inside the primary node and
                            // then a neighbouring node. When both fail, edit mode moves the cell
                            // cursor into the adjacent empty cell (keeping the selection if Shift
                            // is held) and skips UpdateSelection; other modes reselect the current
                            // node and active part.
                            if (!GetNextActiveNode(destination, out nextSelectNode, out nextActiveNode))
                            {
                                if (EditorMode.Edit == m_diagramAccessor.GetEditorMode())
                                {
                                    nextNodeFound = false;
                                    MoveCursorFromNodeToCell(destination, evtArgs.Shift);
                                    Controller.UpdateInfo.UpdateRefreshRect(Controller.View.ClientRectangle);
                                }
                                else
                                {
                                    // Outside edit mode a failed move keeps the current primary
                                    // node and active part, so the selection stays where it was.
                                    nextSelectNode = SelectNodes.FirstOrDefault();
                                    nextActiveNode = ActiveNode;
                                }
                            }
                            if (nextNodeFound)
                            {
                                // Ctrl is passed as force. With Ctrl held, AdjustSelection is
                                // skipped and the target replaces the selection instead of being
                                // toggled in or out of it.
                                UpdateSelection(new ISelectableNode[] { nextSelectNode }, nextActiveNode, evtArgs.Control);
                            }
                            // The key is consumed even when no move was possible.
                            evtArgs.Handled = true;
                        }
                    }
                    if (isSkipDoPause)
                    {
                        Controller.Model.LinkManager.Pause();
                    }
                    m_programStructureUpdater.EndUpdateDiagram();
                    if (isSkipDoPause)
                    {
                        Controller.Model.LinkManager.Resume();
                    }
                }
            }

            // Base key processing runs afterwards in every case, with Handled already set by the
            // stages above.
            return base.ProcessKeyDown(evtArgs);
        }

        /// <summary>
        /// ノードコレクション変更通知イベントハンドラ
        /// </summary>
        /// <param name="evtArgs">イベントデータ</param>
        private void EventSink_NodeCollectionChanged(CollectionExEventArgs evtArgs)
        {
            // When the model is cleared or its last node is removed, the selection is dropped. The
            // cell cursor is reset through (0,0), which in edit mode snaps to the first selectable
            // cell and otherwise hides the cursor.
            if ((CollectionExChangeType.Clear == evtArgs.ChangeType) ||
                ((CollectionExChangeType.Remove == evtArgs.ChangeType) && (0 == Controller.Model.Nodes.Count)))
            {
                SetCursorCellPositionImpl(0.0f, 0.0f);
                UpdateSelection(null, null);
            }
        }

        private void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            // Reacts only when the primary selected node's Collapsed property changes and the part
            // it now reports as active differs from ActiveNode.
            if ((evtArgs.PropertyName == DiagramPropertyName.Collapsed) &&
                SelectNodes.Any() && SelectNodes[0] == (evtArgs.NodeAffected as ISelectableNode) &&
                ActiveNode != SelectNodes[0].GetActiveNode())
            {
                // Reapplies the same selection with the updated active part. The call is not
                // forced, so AdjustSelection still reads the live Shift and Ctrl state.
                UpdateSelection(SelectNodes.ToArray(), SelectNodes[0].GetActiveNode());
            }
        }

        /// <summary>
        /// エディットモードを設定します。
        /// </summary>
        /// <param name="diagramAccessor">ダイアグラム・アクセス・オブジェクト</param>
        /// <param name="programStructureNotify">プログラム構成フォーム通知オブジェクト</param>
        public void SetDiagramObject(IDiagramAccessor diagramAccessor, IProgramStructureNotify programStructureNotify)
        {
            // Only later calls see the new objects. Tools created earlier by the Perform methods
            // keep the objects they were given.
            m_diagramAccessor = diagramAccessor;
            m_programStructureNotify = programStructureNotify;
        }

        /// <summary>
        /// アクティブノードを選択解除します。
        /// </summary>
        public void Clear()
        {
            // (0,0) is raised by SetCursorCellPositionImpl to the first selectable cell in edit
            // mode and becomes hidden (-1,-1) in other modes.
            SetCursorCellPositionImpl(0.0f, 0.0f);
            UpdateSelection(null, null);
        }

        /// <summary>
        /// 左上ブロックを選択をします。
        /// </summary>
        public void SelectLeftTopBlock()
        {
            // Only selectable, visible blocks are candidates; lines are never chosen as the
            // top-left target.
            var blocks = Controller.Model.Nodes.OfType<ISelectableNode>()
                           .Where((node) => { return node.IsSelectable && (node as Node).Visible && (node.NodeType == NodeType.Block); });

            if (!blocks.Any())
            {
                return;
            }
            // The one-element array serves both as the argument for UpdateSelection and, while its
            // slot is null, as the marker that no candidate has been taken yet.
            ISelectableNode[] headBlocks = new ISelectableNode[1];
            float minDist = 0.0f;
            foreach (var node in blocks)
            {
                var rect = node.GetSelectRectangle();
                // The rectangle's X plus Y is the distance measure. A block at (40,10) scores 50
                // and beats one at (10,60), which scores 70; on equal scores the first block found
                // is kept.
                var dist = rect.X + rect.Y;
                if (null == headBlocks[0] || minDist > dist)
                {
                    headBlocks[0] = node;
                    minDist = dist;
                }
            }
            // Forced, so the current selection is replaced rather than merged, whatever keys are
            // held.
            UpdateSelection(headBlocks, headBlocks[0].GetActiveNode(), true);
}

        /// <summary>
        /// プログラム構成フォームが持つブロックを選択状態にします。
        /// </summary>
        /// <param name="programStructureDatas">プログラム構成フォームのリスト</param>
        /// <returns>選択状態にした(true) or していない(false)</returns>
        public bool SelectBlock(List<IProgramStructureData> programStructureDatas)
        {
            // Candidates are selectable, visible nodes that expose program-structure data. Each
            // requested data item is matched by reference equality, because == on an interface
            // type compares references.
            var targetNodes = Controller.Model.Nodes.OfType<ISelectableNode>()
                .Where((node) => { return node.IsSelectable && (node as Node).Visible && (node is IProgramStructureDataAccessor); });

            List<ISelectableNode> selectedNodes = new List<ISelectableNode>();

            foreach (var psData in programStructureDatas)
            {
                var node = targetNodes
                    .FirstOrDefault((block) => { return (block as IProgramStructureDataAccessor).ProgramStructureData == psData; });
                // Data items with no matching node are skipped. An item listed twice adds its node
                // twice.
                if (null != node)
                {
                    selectedNodes.Add(node);
                }
            }

            // When anything matched, the cell cursor is hidden, the matches replace the selection
            // (forced), and the first match's active part becomes active.
            if (selectedNodes.Any())
            {
                SetCursorCellPositionImpl(-1.0f, -1.0f);
                UpdateSelection(
                    selectedNodes.ToArray(),
                    selectedNodes[0].GetActiveNode(),
                    true);

                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定したノードを選択状態にします。
        /// </summary>
        /// <param name="selectNodes">選択するノードのリスト</param>
        /// <param name="activeNode">アクティブにするノード</param>
        /// <returns>選択状態にした(true) or していない(false)</returns>
        public bool SelectNode(List<ISelectableNode> selectNodes,Node activeNode = null)
        {
            // Null or empty input returns false without changing anything.
            if( null != selectNodes && selectNodes.Any())
            {
                // Hidden or non-selectable nodes are dropped. If none remain, the call returns
                // false and the selection is unchanged.
                var targetNodes = selectNodes
                .Where((node) => { return node.IsSelectable && (node as Node).Visible; })
                .ToArray();

                if ( targetNodes.Any())
                {
                    // The caller's activeNode is used as given, without checking that it belongs
                    // to one of the target nodes; otherwise the first target's own active part is
                    // used.
                    var active = ((null == activeNode)?targetNodes[0].GetActiveNode():activeNode);
                    SetCursorCellPositionImpl(-1.0f, -1.0f);
                    UpdateSelection(
                        targetNodes,
                        active,
                        true);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// セルカーソル位置を変更
        /// </summary>
        /// <param name="x">x座標</param>
        /// <param name="y">y座標</param>
        public void SetCursorCellPosition(float x, float y)
        {
            // The public entry point wraps the snapping logic in a diagram update bracket;
            // internal callers use the Impl method inside their own brackets.
            m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);
            SetCursorCellPositionImpl(x, y);
            m_programStructureUpdater.EndUpdateDiagram();
        }

        /// <summary>
        /// セルカーソル表示位置を設定
        /// </summary>
        /// <param name="x">x座標</param>
        /// <param name="y">y座標</param>
        private void SetCursorCellPositionImpl(float x, float y)
        {
            // Outside edit mode, or for any negative coordinate, the cursor is hidden as (-1,-1).
            // Otherwise the point is snapped down to the grid and then pushed out of the
            // non-selectable margin at the top and left.
            if (EditorMode.Edit != m_diagramAccessor.GetEditorMode()
                || 0.0f > x || 0.0f > y)
            {
                CursorCellPosition = new PointF(-1.0f, -1.0f);
                return;
            }
            else
            {
                float newCursorCellPositionX = 0.0f;
                float newCursorCellPositionY = 0.0f;

                // Truncating division snaps to the cell's top-left corner. With a grid width of
                // 20, x = 47 gives (int)2.35 = 2, so 40. The zero checks only skip a division
                // whose result would be 0 anyway.
                if (0.0f != x)
                { newCursorCellPositionX = (int)(x / LayoutConstants.GridWidth) * LayoutConstants.GridWidth; }
                if (0.0f != y)
                { newCursorCellPositionY = (int)(y / LayoutConstants.GridHeight) * LayoutConstants.GridHeight; }
                // The margin is a whole number of cells. With one margin column of width 20, any
                // snapped x below 20, such as 0, becomes 20.
                if ((LayoutConstants.NonSelectableArea_HorizontalCellCount * LayoutConstants.GridWidth) > newCursorCellPositionX)
                { newCursorCellPositionX = LayoutConstants.NonSelectableArea_HorizontalCellCount * LayoutConstants.GridWidth; }
                if ((LayoutConstants.NonSelectableArea_VerticalCellCount * LayoutConstants.GridHeight) > newCursorCellPositionY)
                { newCursorCellPositionY = LayoutConstants.NonSelectableArea_VerticalCellCount * LayoutConstants.GridHeight; }

                // The setter raises CursorCellPositionChanged only if the snapped point differs
                // from the current one.
                CursorCellPosition = new PointF(newCursorCellPositionX, newCursorCellPositionY);
            }
        }
        /// <summary>
        /// ペースト時のステータス更新
        /// </summary>
        public void UpdateStatus()
        {
            // Reapplies the current selection unchanged (forced). This refreshes the Select and
            // Highlight flags, raises ActiveNodeChanged again and hides the cursor if a node is
            // active.
            this.UpdateSelection(SelectNodes.ToArray(), ActiveNode, true);
        }

        #region --- ツールチェック

        /// <summary>
        /// ダイアグラムのアクティブでないステイト中にツールをアクティブ化するかどうかを決定します。
        /// </summary>
        /// <param name="ptCurrent">ツールチェック時のポイント</param>
        private void ToolCheck(PointF ptCurrent, ref bool canRender)
        {
            // デフォルトのカーソル
            CurrentCursor = ToolCursor;

            // ラインリンクツールアクティブ化判定
            if (CanActivateLineLinkTool(ptCurrent, ref canRender))
            {
                // The checks run in priority order: line link, endpoint move, resize, move. The
                // first one that claims the point ends the check, so later checks cannot overwrite
                // its choice; the cursor is reset to ToolCursor before they run.
                return;
            }

            // エンドポイント移動ツール判定
            if (CanActivateEndPointMoveTools(ptCurrent))
            {
                // Endpoint moving is checked before resizing so that a connection point with an
                // active line is offered for endpoint dragging first.
                return;
            }

            // リサイズツールアクティブ化判定
            if (CanActivateResizeTool(ptCurrent))
            {
                // Move is the fallback. Its result only sets ToolToActivate and is not needed
                // here.
                return;
            }

            // 移動ツールアクティブ化判定
            CanActivateMoveTool(ptCurrent);
        }

        /// <summary>
        /// ダイアグラムのアクティブでないステイト中にリサイズツールをアクティブ化するかどうかを決定します。
        /// </summary>
        /// <param name="ptCurrent">ツールチェック時のポイント</param>
        /// <returns>リサイズツールをアクティブ化する場合、TRUE</returns>
        protected override bool CanActivateResizeTool(PointF ptCurrent)
        {
            // Resizing is offered only in edit mode.
            if (EditorMode.Edit != m_diagramAccessor.GetEditorMode())
            {
                ToolToActivate = SingleActionTools.None;
                return false;
            }

            // 現在のポイントで、すべてのノードを取得します。
            NodeCollection nodeCollection =
                               HandlesHitTesting.GetAllNodesAtPoint(Controller.Model, ptCurrent);

            // Nothing under the point means no resize; ToolToActivate is cleared on every false
            // path so a stale choice cannot survive.
            if (null == nodeCollection || nodeCollection.IsEmpty)
            {
                ToolToActivate = SingleActionTools.None;
                return false;
            }

            // The first IResizableNode in the hit collection is the candidate; later nodes in the
            // collection are not checked.
            IResizableNode targetNode = null;
            foreach (Node node in nodeCollection)
            {
                var node1 = node as IResizableNode;
                if (node1 != null)
                {
                    targetNode = node1;
                    break;
                }
            }

            if (null == targetNode)
            {
                ToolToActivate = SingleActionTools.None;
                return false;
            }

            // リサイズ、ハンドルがレイアウト矩形の近くにある場合は、
            // 現在のツールはリサイズのために設定されています。
            RectangleF rbbox = targetNode.GetLayoutRectangle();

            // Resizing triggers within ResizableWidth of the layout rectangle's left or right
            // edge. With a width of 3 and the left edge at 100, x from 97 to 103 qualifies. Only
            // horizontal resizing is offered, shown with the SizeWE cursor.
            if (DataStructureConstants.ResizableWidth >= System.Math.Abs(rbbox.Left - ptCurrent.X))
            {
                ToolToActivate = SingleActionTools.Resize;
                CurrentCursor = Cursors.SizeWE;
                return true;
            }
            else if (DataStructureConstants.ResizableWidth >= System.Math.Abs(rbbox.Right - ptCurrent.X))
            {
                ToolToActivate = SingleActionTools.Resize;
                CurrentCursor = Cursors.SizeWE;
                return true;
            }

            // The point hit the node but lies away from both vertical edges, so the node is not
            // offered for resizing.
            ToolToActivate = SingleActionTools.None;
            return false;
        }

        /// <summary>
        /// ダイアグラムのアクティブでないステイト中にムーブツールをアクティブ化するかどうかを決定します。
        /// </summary>
        /// <param name="ptMouseLocation">マウスロケーションポイント</param>
        /// <returns>ムーブツールをアクティブ化する場合、TRUE</returns>
        protected override bool CanActivateMoveTool(PointF ptMouseLocation)
        {
            // Moving is offered only in edit mode.
            if(EditorMode.Edit != m_diagramAccessor.GetEditorMode() )
            {
                ToolToActivate = SingleActionTools.None;
                return false;
            }


            // 現在のポイントでの任意のノードを探すために、レンダリング順序は使用されます。
            NodeCollection nodeCollection =
                HandlesHitTesting.GetAllNodesAtPoint(Controller.Model, ptMouseLocation);

            if (null == nodeCollection || nodeCollection.IsEmpty)
            {
                ToolToActivate = SingleActionTools.None;
                return false;
            }

            // The first IMovableNode that reports IsMovable becomes the candidate. PerformMove
            // repeats this search with extra selectable and visible checks, and may decline on
            // mouse-down.
            IMovableNode targetNode = null;
            foreach (Node node in nodeCollection)
            {
                var node1 = node as IMovableNode;
                if (node1 != null && node1.IsMovable)
                {
                    targetNode = node1;
                    break;
                }
            }

            if (null == targetNode)
            {
                ToolToActivate = SingleActionTools.None;
                return false;
            }

            // Base mouse-down will then call PerformMove.
            ToolToActivate = SingleActionTools.Move;
            return true;
        }

        /// <summary>
        /// ダイアグラムのアクティブでないステイト中にエンドポイント移動ツールをアクティブ化するかどうかを決定します。
        /// </summary>
        /// <param name="ptCurrent">ツールチェック時のポイント</param>
        /// <returns>エンドポイント移動ツールをアクティブ化する場合、TRUE</returns>
        protected override bool CanActivateEndPointMoveTools(PointF ptCurrent)
        {
            // Endpoint moving is offered only in edit mode.
            if (EditorMode.Edit != m_diagramAccessor.GetEditorMode())
            {
                ToolToActivate = SingleActionTools.None;
                return false;
            }
            // Finds a connection point under the cursor among all nodes at that point.
            ConnectionPoint connPoint = HandlesHitTesting.
                        GetConnectionPointAtPoint(
                            HandlesHitTesting.GetAllNodesAtPoint(
                                    Controller.Model, ptCurrent),
                                    ptCurrent);

            // Only program-structure connection points qualify. Among their attached endpoints,
            // only one that belongs to the currently active line counts.
            if (connPoint is ProgramStructureConnectionPoint)
            {
                //接続操作を開始後にエンドポイントスナップハンドルへ移動可能かを確認し、
                //移動不可の場合は何も変更せずにここで終了する
                foreach (var co in connPoint.Connections.Members)
                {
                    EndPoint ep = co as EndPoint;
                    if (null != ep)
                    {
                        if (null != ep.Container as ISelectableNode
                            && (ep.Container as ISelectableNode).IsActive)
                        {
                            // The line's FromNode and ToNode must both expose program-structure
                            // data; otherwise this endpoint is passed over.
                            ConnectorBase lineCon = (ConnectorBase)(ep.Container as ProgramStructureLineConnector);
                            IProgramStructureDataAccessor fromAccessor = lineCon.FromNode as IProgramStructureDataAccessor;
                            IProgramStructureDataAccessor toAccessor = lineCon.ToNode as IProgramStructureDataAccessor;
                            if (null != fromAccessor && null != toAccessor)
                            {
                                // The start arguments say whether the dragged end is the tail and
                                // carry the data of both connected blocks, so listeners can veto
                                // the edit.
                                ConnectorModifyStartEventArgs startArgs = new ConnectorModifyStartEventArgs(
                                    ep is TailEndPoint,
                                    fromAccessor.ProgramStructureData,
                                    toAccessor.ProgramStructureData);

                                // Because ToolCheck runs on each tracked mouse move, this veto
                                // query is raised repeatedly while the cursor rests over such a
                                // point.
                                m_programStructureNotify.OnBeforeEditStart(startArgs);
                                if (!startArgs.Cancel)
                                {
                                    // Base mouse-down will start the connector endpoint move tool;
                                    // PerformHandleMove below builds the handle move tool from
                                    // ActiveNode.
                                    ToolToActivate = SingleActionTools.ConnectorEndPointMove;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // No active line is attached, or every listener query was cancelled.
            ToolToActivate = SingleActionTools.None;
            return false;
        }

        /// <summary>
        /// ダイアグラムのアクティブでないステイト中にラインリンクツールをアクティブ化するかどうかを決定します。
        /// </summary>
        /// <param name="ptModelLocation">ツールチェック時のポイント</param>
        /// <param name="canRender">描画データの更新の必要性</param>
        /// <returns>ラインリンクツールをアクティブ化する場合、TRUE</returns>
        private bool CanActivateLineLinkTool(PointF ptModelLocation, ref bool canRender)
        {
            // canRender is cleared first so it reports only changes made by this call.
            canRender = false;

            // Line linking is offered only in edit mode.
            if (EditorMode.Edit != m_diagramAccessor.GetEditorMode())
            {
                ProgramStructureToolToActivate = ProgramStructureSingleActionTools.None;
                return false;
            }

            // The shared LineLinkTool registered on the controller keeps the hovered connection
            // point and its ConnectState between mouse moves.
            ProgramStructureLineLinkTool lineLinkTool = Controller.GetTool("LineLinkTool") as ProgramStructureLineLinkTool;

            // ポイントにヒットするかを確認するには、検出順の逆順を行う
            NodeCollection nodeCollection =
                HandlesHitTesting.GetAllNodesAtPoint(Controller.Model, ptModelLocation);

            //ヒットなければ終了
            if (null == nodeCollection || nodeCollection.IsEmpty)
            {
                // Leaving all nodes resets a point marked NotConnectable back to Normal and
                // forgets it; canRender asks ProcessMouseMove to redraw that change.
                if (null != lineLinkTool.CurrentMouseConnectionPoint)
                {
                    if (ConnectStates.NotConnectable == lineLinkTool.CurrentMouseConnectionPoint.ConnectState)
                    {
                        canRender = true;
                        lineLinkTool.CurrentMouseConnectionPoint.ConnectState = ConnectStates.Normal;
                    }
                    lineLinkTool.CurrentMouseConnectionPoint = null;
                }
                ProgramStructureToolToActivate = ProgramStructureSingleActionTools.None;
                return false;
            }

            // ポイントにヒットする接続ポイントがあるか確認
            ConnectionPoint cp = HandlesHitTesting.GetConnectionPointAtPoint(nodeCollection, ptModelLocation);

            // Only program-structure connection points start a new line.
            if (cp is ProgramStructureConnectionPoint)
            {
                //接続操作を開始後に線ハンドルへ移動可能かを確認し、
                //移動不可の場合は何も変更せずにここで終了する
                foreach (var co in cp.Connections.Members)
                {
                    EndPoint ep = co as EndPoint;
                    if (null != ep)
                    {
                        if (null != ep.Container as ISelectableNode
                            && (ep.Container as ISelectableNode).IsActive)
                        {
                            // A point that already carries the active line is left to
                            // CanActivateEndPointMoveTools, and the hovered point is not changed.
                            ProgramStructureToolToActivate = ProgramStructureSingleActionTools.None;
                            return false;
                        }
                    }
                }
                // ToolToActivate is cleared so base mouse-down starts no Syncfusion tool;
                // ProcessMouseDown instead sees the custom LineLinkTool marker and calls
                // PerformLineLink.
                ProgramStructureToolToActivate = ProgramStructureSingleActionTools.LineLinkTool;
                ToolToActivate = SingleActionTools.None;
                // Moving from one point to another first restores the old point's NotConnectable
                // state and then records the new point.
                if (null == lineLinkTool.CurrentMouseConnectionPoint)
                {
                    lineLinkTool.CurrentMouseConnectionPoint = cp as ProgramStructureConnectionPoint;
                }
                else if (lineLinkTool.CurrentMouseConnectionPoint != cp)
                {
                    if (ConnectStates.NotConnectable == lineLinkTool.CurrentMouseConnectionPoint.ConnectState)
                    {
                        canRender = true;
                        lineLinkTool.CurrentMouseConnectionPoint.ConnectState = ConnectStates.Normal;
                    }
                    lineLinkTool.CurrentMouseConnectionPoint = null;
                    lineLinkTool.CurrentMouseConnectionPoint = cp as ProgramStructureConnectionPoint;
                }

                // CanCreateConnector asks listeners on each move. A refusal marks the point
                // NotConnectable and requests a redraw; acceptance sets Normal without forcing a
                // redraw.
                if (CanCreateConnector(cp.Container))
                {
                    lineLinkTool.CurrentMouseConnectionPoint.ConnectState = ConnectStates.Normal;
                }
                else
                {
                    lineLinkTool.CurrentMouseConnectionPoint.ConnectState = ConnectStates.NotConnectable;
                    canRender = true;
                }

                // Returns true even when connecting was refused, so the next mouse-down still goes
                // to the line-link tool.
                return true;
            }

            // A node was hit but no connection point: forget any hovered point, restoring
            // NotConnectable to Normal with a redraw.
            if (null != lineLinkTool.CurrentMouseConnectionPoint)
            {
                if (ConnectStates.NotConnectable == lineLinkTool.CurrentMouseConnectionPoint.ConnectState)
                {
                    canRender = true;
                    lineLinkTool.CurrentMouseConnectionPoint.ConnectState = ConnectStates.Normal;
                }
                lineLinkTool.CurrentMouseConnectionPoint = null;
            }


            // Nothing was claimed, so ToolCheck goes on to the endpoint, resize and move checks.
            ProgramStructureToolToActivate = ProgramStructureSingleActionTools.None;
            return false;
        }

        private bool CanCreateConnector(Node startBlock)
        {
            // Only a node that exposes program-structure data can start a connector; other nodes
            // return false without asking listeners.
            IProgramStructureDataAccessor fromAccessor = startBlock as IProgramStructureDataAccessor;
            if (null != fromAccessor)
            {
                // ラインコネクタ作成開始時通知
                LineConnectorCreateStartEventArgs args = new LineConnectorCreateStartEventArgs(
                    fromAccessor.ProgramStructureData);
                // Listeners can set Cancel on the arguments to forbid starting a line from this
                // block.
                m_programStructureNotify.OnBeforeEditStart(args);
                return !args.Cancel;
            }
            return false;
        }
        #endregion

        #region --- ツール実行

        /// <summary>
        /// リサイズを開始します。
        /// </summary>
        /// <param name="evtArgs">ツールチェック時のマウスイベント引数</param>
        /// <returns>リサイズツールを返します。</returns>
        protected override Tool PerformResize(MouseEventArgs evtArgs)
        {
            // Each resize gets a new tool with this selector as its owner and the same
            // collaborators. The press is forwarded so the tool starts from the original
            // mouse-down position.
            ProgramStructureResizeTool tool = new ProgramStructureResizeTool(Controller, this, m_programStructureNotify, m_programStructureUpdater, m_layoutProvider, m_diagramAccessor);
            tool.ProcessMouseDown(evtArgs);
            return tool;
        }

        /// <summary>
        /// マウスをクリックしている状況で移動する。
        /// </summary>
        /// <param name="evtArgs">ツールチェック時のマウスイベント引数</param>
        /// <returns>ムーブツールを返します。</returns>
        protected override Tool PerformMove(MouseEventArgs evtArgs)
        {
            // The press location arrives in client coordinates and is hit-tested in model
            // coordinates.
            PointF dragPoint = Controller.ConvertToModelCoordinates(evtArgs.Location);
            NodeCollection nc = HandlesHitTesting.GetAllNodesAtPoint(Controller.Model, dragPoint);

            // Needs a node that is selectable, visible and movable at once. If there is none, this
            // tool keeps the gesture.
            ISelectableNode targetNode = null;
            foreach (Node node in nc)
            {
                var selectableNode = node as ISelectableNode;
                if (selectableNode != null && selectableNode.IsSelectable && (node as Node).Visible)
                {
                    var movableNode = selectableNode as IMovableNode;
                    if (movableNode != null && movableNode.IsMovable)
                    {
                        targetNode = selectableNode;
                        break;
                    }
                }
            }
            if (null == targetNode)
            {
                return this;
            }

            // The part under the press point is passed as well as the whole node, so the move tool
            // knows both the node and the part that was grabbed.
            Node selectNode = targetNode.GetActiveNodeFromPosition(new PointF(dragPoint.X, dragPoint.Y));
            if (null == selectNode)
            {
                return this;
            }
            // A new move tool per drag, given the press so it starts tracking from there.
            ProgramStructureMoveTool tool = new ProgramStructureMoveTool(Controller, this, targetNode, selectNode, m_layoutProvider, m_programStructureUpdater, m_diagramAccessor);
            tool.ProcessMouseDown(evtArgs);
            return tool;
        }

        /// <summary>
        /// ハンドル用ムーブツールを返します。
        /// </summary>
        /// <param name="evtArgs">ツールチェック時のマウスイベント引数</param>
        /// <returns>ハンドル用ムーブツールを返します。</returns>
        protected override Tool PerformHandleMove(MouseEventArgs evtArgs)
        {
            // The handle tool receives ActiveNode as a line connector, which is null when the
            // active node is not a ProgramStructureLineConnector.
            ProgramStructureHandleMoveTool tool = new ProgramStructureHandleMoveTool(Controller, this, m_programStructureNotify, m_diagramAccessor, ActiveNode as ProgramStructureLineConnector, m_programStructureUpdater);
            tool.ProcessMouseDown(evtArgs);
            return tool;
        }

        /// <summary>
        /// リンクを開始します。
        /// </summary>
        /// <param name="evtArgs">ツールチェック時のマウスイベント引数</param>
        /// <returns>線接続ツールを返します。</returns>
        private Tool PerformLineLink(MouseEventArgs evtArgs)
        {
            // Reuses the controller's registered LineLinkTool, the same instance whose
            // CurrentMouseConnectionPoint was set during hover, and passes this selector as its
            // owner.
            ProgramStructureLineLinkTool tool = Controller.GetTool("LineLinkTool") as ProgramStructureLineLinkTool;
            tool.ProcessMouseDown(evtArgs, this);
            return tool;
        }

        /// <summary>
        /// ブロックノードから空きセルへカーソルを移動します。
        /// </summary>
        /// <param name="destination">対象ノードからの移動方向</param>
        /// <param name="shift">Shift押下判定</param>
        private void MoveCursorFromNodeToCell(Destination destination, bool shift)
        {
            // Up and Left are refused when the cell past the active node's edge would fall inside
            // the non-selectable margin. With a grid height of 20 and one margin row, the bound is
            // 20; a block at Y 20 would give 0, so the move is refused.
            if (Destination.Up == destination)
            {
                float lowerBound = LayoutConstants.NonSelectableArea_VerticalCellCount*LayoutConstants.GridHeight;
                if((float)Math.Round(lowerBound) > Math.Round(ActiveNode.BoundingRectangle.Y - LayoutConstants.GridHeight))
                {
                    return;
                }
            }
            else if (Destination.Left == destination)
            {
                float lowerBound = LayoutConstants.NonSelectableArea_HorizontalCellCount*LayoutConstants.GridWidth;
                if ((float)Math.Round(lowerBound) > Math.Round(ActiveNode.BoundingRectangle.X - LayoutConstants.GridWidth))
                {
                    return;
                }
            }
            // The target cell is computed from the primary selected node's select rectangle, not
            // from the active part checked above.
            RectangleF selectRect = SelectNodes.FirstOrDefault().GetSelectRectangle();
            float dstX = 0.0f;
            float dstY = 0.0f;

            // Next and Prev match no case, so the target stays (0,0), which
            // SetCursorCellPositionImpl raises to the first selectable cell.
            switch (destination)
            {
                case Destination.Up:
                    dstX = selectRect.Left;
                    dstY = selectRect.Top - LayoutConstants.GridHeight;
                    break;
                case Destination.Down:
                    dstX = selectRect.Left;
                    // Down goes to the first grid line at or below the bottom edge. A bottom of 47
                    // with a grid height of 20 gives ceil(2.35) = 3, so y = 60; a bottom of
                    // exactly 40 stays at 40.
                    dstY = (float)((int)Math.Ceiling(selectRect.Bottom / LayoutConstants.GridHeight) * LayoutConstants.GridHeight);
                    break;
                case Destination.Left:
                    dstX = selectRect.Left - LayoutConstants.GridWidth;
                    dstY = selectRect.Top;
                    break;
                case Destination.Right:
                    dstX = selectRect.Right;
                    dstY = selectRect.Top;
                    break;
            }

            // The cursor is placed before UpdateSelection. Because the new active node is null,
            // UpdateSelection leaves the cursor visible.
            SetCursorCellPositionImpl(dstX, dstY);
            // Shift keeps the selected nodes, dropping only the active part. Otherwise the
            // selection is cleared; AdjustSelection skips a null request.
            if (shift)
            {
                UpdateSelection(SelectNodes.ToArray(), null);
            }
            else
            {
                UpdateSelection(null, null);
            }
        }

        /// <summary>
        /// セルからセルへカーソルを移動します。
        /// </summary>
        /// <param name="eventArgs">KeyEventArgsイベント引数</param>
        private void MoveCursorFromCell(KeyEventArgs eventArgs)
        {
            #region カーソル位置のチェック
            // A hidden cursor, with either coordinate below 0, cannot be moved.
            float lowerBound = 0; //カーソル位置がx, y座標ともに負にならない
            if (lowerBound > CursorCellPosition.X || lowerBound > CursorCellPosition.Y)
            {
                return;
            }
            // Up and Left stop at the non-selectable margin. The values are compared after
            // rounding, so float noise in the grid sizes does not let the cursor slip into the
            // margin.
            if (Keys.Up == eventArgs.KeyCode)
            {
                lowerBound = (float)Math.Round(LayoutConstants.NonSelectableArea_VerticalCellCount*LayoutConstants.GridHeight);
                if ((float)Math.Round(lowerBound) > Math.Round(CursorCellPosition.Y - LayoutConstants.GridHeight))
                {
                    return;
                }
            }
            else if (Keys.Left == eventArgs.KeyCode)
            {
                lowerBound = (float)Math.Round(LayoutConstants.NonSelectableArea_HorizontalCellCount*LayoutConstants.GridWidth);
                if ((float)Math.Round(lowerBound) > Math.Round(CursorCellPosition.X - LayoutConstants.GridWidth))
                {
                    return;
                }
            }
            #endregion
            // Without Shift the selection is cleared before moving. With Shift it is kept, so a
            // node reached below is merged into it by AdjustSelection.
            if (!eventArgs.Shift)
            {
                UpdateSelection(null, null);
            }

            // Ctrl moves the cursor one grid step, rounded, ignoring any nodes in the way, for
            // example (40,20) with Right and a grid width of 20 becomes (60,20).
            if (eventArgs.Control)
            {
                //カーソルを再移動させる場合はshiftキーは無視（何も処理しない）
                float x = CursorCellPosition.X;
                float y = CursorCellPosition.Y;

                switch (eventArgs.KeyCode)
                {
                    case Keys.Up:
                        y -= LayoutConstants.GridHeight;
                        break;
                    case Keys.Down:
                        y += LayoutConstants.GridHeight;
                        break;
                    case Keys.Left:
                        x -= LayoutConstants.GridWidth;
                        break;
                    case Keys.Right:
                        x += LayoutConstants.GridWidth;
                        break;
                }
                SetCursorCellPositionImpl((float)Math.Round(x),(float)Math.Round(y));
            }
            else
            {
                // Without Ctrl the neighbouring cell is examined. If a node occupies it, the node
                // is selected instead of moving the cursor onto it.
                PointF pos = PointF.Empty;
                switch (eventArgs.KeyCode)
                {
                    case Keys.Up:
                        pos = new PointF(CursorCellPosition.X, (float)Math.Round(CursorCellPosition.Y - LayoutConstants.GridHeight));
                        break;
                    case Keys.Down:
                        pos = new PointF(CursorCellPosition.X, (float)Math.Round(CursorCellPosition.Y + LayoutConstants.GridHeight));
                        break;
                    case Keys.Left:
                        pos = new PointF((float)Math.Round(CursorCellPosition.X - LayoutConstants.GridWidth), CursorCellPosition.Y);
                        break;
                    case Keys.Right:
                        pos = new PointF((float)Math.Round(CursorCellPosition.X + LayoutConstants.GridWidth), CursorCellPosition.Y);
                        break;
                }
                // A one-cell rectangle at the candidate position. For example, a cursor at (40,20)
                // moving Right with a grid width of 20 tests the cell starting at (60,20).
                RectangleF cellRect = new RectangleF(pos, new SizeF(LayoutConstants.GridWidth,LayoutConstants.GridHeight));

                // Lines are excluded, so only blocks and other non-line selectable, visible nodes
                // can capture the cursor.
                var selectNodes = Controller.Model.Nodes.OfType<ISelectableNode>()
                               .Where((node) => { return node.IsSelectable && (node as Node).Visible && !(node is LineConnector); });

                selectNodes = selectNodes.Where((node) =>
                {
                    // Select rectangles are truncated to int before testing, and strict RectangleF
                    // intersection means a node that only touches the cell's border is not
                    // captured.
                    return cellRect.IntersectsWith(new System.Drawing.Rectangle((int)node.GetSelectRectangle().X, (int)node.GetSelectRectangle().Y, (int)node.GetSelectRectangle().Width, (int)node.GetSelectRectangle().Height));
                });

                // Not forced, so Shift merges the found nodes into the kept selection. Setting an
                // active node makes UpdateSelection hide the cell cursor.
                if (selectNodes.Any())
                {
                    UpdateSelection(selectNodes.ToArray(), selectNodes.FirstOrDefault().GetActiveNode());
                }
                else
                {
                    // The cell is empty, so the cursor moves there; SetCursorCellPositionImpl
                    // re-snaps it to the grid.
                    SetCursorCellPositionImpl(pos.X, pos.Y);
                }
            }
        }
        #endregion

        /// <summary>
        /// A pressed key has the high bit set, which makes the returned short negative.
        /// </summary>
        private bool IsKeyPress(Keys KeyCode)
        {
            return (GetKeyState((int)KeyCode) < 0);
        }

        #region --- ノード操作方法実装

        /// <summary>
        /// 次のActiveNode、次のSelectNodesを取得
        /// </summary>
        /// <param name="destination">次に遷移する方向</param>
        /// <param name="nextSelectNode">次の選択ノード</param>
        /// <param name="nextActiveNode">次のアクティブノード</param>
        /// <returns>成功か失敗か</returns>
        private bool GetNextActiveNode(Destination destination, out ISelectableNode nextSelectNode, out Node nextActiveNode)
        {
            nextSelectNode = null;
            nextActiveNode = null;

            //自ノード内部の移動で取得できるか
            nextActiveNode = SelectNodes.FirstOrDefault().GetInternalNode(ActiveNode, destination);
            // First tries to move inside the primary node: GetInternalNode returns the part that
            // lies in that direction from ActiveNode, if there is one. The primary node then stays
            // selected.
            if(null != nextActiveNode )
            {
                nextSelectNode = SelectNodes.FirstOrDefault();
                return true;
            }

            //ActiveNodeの移動と同一/他Nodeの位置ついた場合は移動不可として扱い、選択対象、アクティブの対象を設定しない
            ISelectableNode nextNode = GetDestinationNode(SelectNodes.FirstOrDefault(), destination);
            // Otherwise GetDestinationNode looks for a neighbouring node in that direction, and
            // its own GetActiveNode picks the part to activate.
            if( null != nextNode)
            {
                nextSelectNode = nextNode;
                nextActiveNode = nextNode.GetActiveNode();
                return true;
            }

            // Neither step found a target; the caller decides whether to move the cell cursor or
            // stay put.
            return false;
        }

        // 対象ノードから、方向を指定して移動先のノードを取得します。
        // 引数:
        // 移動先 = 同位置に自分がいたら移動しない
        // 移動先 = ブロック
        // 　　　横 = 移動先と同ブロックがあれば、接続線セルを返す（移動先Y座標とブロック差異が小）
        // 　　　縦 = 移動先と同ブロックから、一番近いブロックを返す。X,Y座標含め絶対座標からより近いブロックを返す。
        //           下・縦は一つ前のブロックを返す。
        // 　　　前後 = 接続線セルも含めて移動先のノードを返す。
        //           閉じている場合は見出し線にノードを返す。
        // 移動先 = 線
        // 　　　横 = 線の先にブロックがあればそのブロックを返す。
        //            横より手前のブロックがあればそのブロックを返す。
        //            ない場合は手前のブロックを返す。
        //            （どちらも存在しない場合はヘッドのブロック）
        // 　　　縦 = 移動先を返す。
        // 　　　前後 = 接続線セルも含めて移動先のノードを返す。
        //
        // 移動先なしの場合あり（端まで行った場合）
        private ISelectableNode GetDestinationNode(ISelectableNode currentNode, Destination destination)
        {
            // Only Node instances have geometry and connections to search, so anything else yields
            // no destination.
            Node node = currentNode as Node;
            if (null == node)
            {
                return null;
            }

            ISelectableNode targetNode = null;
            // Each direction pair has a non-edit branch that moves between blocks and an edit-mode
            // branch that moves between blocks and lines. Next and Prev cycle through sibling
            // lines.
            switch (destination)
            {
                case Destination.Right:
                case Destination.Left:
                    {
                        // Outside edit mode, horizontal moves start only from a block and land on
                        // blocks.
                        if( EditorMode.Edit != m_diagramAccessor.GetEditorMode() )
                        { 
                            ProgramStructureBlock block = node as ProgramStructureBlock;
                            if (null == block)
                            {
                                return null;
                            }

                            // The connection point on the side being moved toward supplies the
                            // candidate neighbours.
                            ConnectionPoint cp = ((Destination.Right == destination) ? block.RightConnectionPoint : block.LeftConnectionPoint);
                            var lines = new List<ISelectableNode>();
                            foreach (var co in cp.Connections.Members)
                            {
                                EndPoint ep = co as EndPoint;
                                if (null != ep && null != ep.Container as ISelectableNode)
                                {
                                    var line = ep.Container as ProgramStructureLineConnector;
                                    if (line.Visible)
                                    {
                                        // Each visible line contributes the visible block at its
                                        // far end: FromNode when this block is the line's ToNode,
                                        // otherwise ToNode. The list therefore holds blocks, not
                                        // lines.
                                        if (line.ToNode == block)
                                        {
                                            if ((line.FromNode as Node).Visible)
                                            {
                                                lines.Add(line.FromNode as ISelectableNode);
                                            }
                                        }
                                        else
                                        {
                                            if ((line.ToNode as Node).Visible)
                                            {
                                                lines.Add(line.ToNode as ISelectableNode);
                                            }
                                        }
                                    }
                                }
                            }

                            if (lines.Any())
                            {
                                //セルの終端は移動先と判断する
                                foreach (var line in lines)
                                {
                                    // Among the connected blocks, the one with the smallest
                                    // select-rectangle Y, the uppermost, wins. When the Y values
                                    // are equal according to LayoutHelper.Equals, the one whose
                                    // location is nearer the current node in straight-line
                                    // distance wins.
                                    if (null == targetNode)
                                    {
                                        targetNode = line;
                                    }
                                    else
                                    {
                                        if (LayoutHelper.Equals(targetNode.GetSelectRectangle().Y, line.GetSelectRectangle().Y))
                                        {
                                            PointF ptCurrent = currentNode.GetSelectRectangle().Location;
                                            PointF ptTarget = targetNode.GetSelectRectangle().Location;
                                            PointF ptNewTarget = line.GetSelectRectangle().Location;
                                            float targetCurrDist_x = ptTarget.X - ptCurrent.X;
                                            float targetCurrDist_y = ptTarget.Y - ptCurrent.Y;
                                            float newTargetCurrDist_x = ptNewTarget.X - ptCurrent.X;
                                            float newTargetCurrDist_y = ptNewTarget.Y - ptCurrent.Y;
                                            if (Math.Sqrt(targetCurrDist_x * targetCurrDist_x + targetCurrDist_y * targetCurrDist_y) > Math.Sqrt(newTargetCurrDist_x * newTargetCurrDist_x + newTargetCurrDist_y * newTargetCurrDist_y))
                                            {
                                                //終端が現在と近いのであればのターゲットとして扱う。
                                                targetNode = line;
                                            }
                                        }
                                        else
                                        {
                                            //終端がターゲットにより近いなら次のターゲットとして扱う。
                                            if (targetNode.GetSelectRectangle().Y > line.GetSelectRectangle().Y)
                                            {
                                                // A strictly smaller Y replaces the target, so the
                                                // uppermost connected block wins.
                                                targetNode = line;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //自ノードと同ブロックセルがない場合は手前の座標に近いブロックを抽出
                                var nodes = Controller.Model.Nodes.OfType<ISelectableNode>()
                                               .Where((n) => { return n.IsSelectable && (n as Node).Visible; }).Cast<Node>();
                                // With no connected block, a geometric search takes over.
                                // Candidates lie entirely beyond the current node's left or right
                                // edge and overlap its rounded vertical span; they include every
                                // selectable, visible node, lines as well as blocks.
                                float referencePointX = (Destination.Left == destination) ? node.BoundingRectangle.Left : node.BoundingRectangle.Right;
                                float referenceTopPoint = (float)Math.Round(currentNode.GetSelectRectangle().Top);
                                float referenceBottomPoint = (float)Math.Round(currentNode.GetSelectRectangle().Bottom);
                                if (Destination.Left == destination)
                                {
                                    nodes = nodes.Where(n => { return (n.BoundingRectangle.Right < referencePointX)
                                                                   && (n.BoundingRectangle.Top < referenceBottomPoint) && (n.BoundingRectangle.Bottom > referenceTopPoint); });
                                }
                                else
                                {
                                    nodes = nodes.Where(n => { return (n.BoundingRectangle.Left > referencePointX)
                                                                   && (n.BoundingRectangle.Top < referenceBottomPoint) && (n.BoundingRectangle.Bottom > referenceTopPoint); });
                                }
                                // Nothing lies in that direction, for example at the diagram's
                                // edge.
                                if (!nodes.Any())
                                {
                                    return null;
                                }

                                float referenceX = (Destination.Left == destination) ? node.BoundingRectangle.Left : node.BoundingRectangle.Right;
                                float baseDist = 0.0f;
                                foreach (Node temp in nodes)
                                {
                                    // The gap runs from this node's edge to the facing edge of the
                                    // candidate. With a right edge at 200, candidates starting at
                                    // 220 and 260 give gaps of 20 and 60, so the first wins.
                                    float dist = referenceX - ((Destination.Left == destination) ? temp.BoundingRectangle.Right : temp.BoundingRectangle.Left);
                                    dist = Math.Abs(dist);
                                    // baseDist starts at 0, but the first candidate is always
                                    // taken because targetNode is still null.
                                    if (null == targetNode || baseDist > dist)
                                    {
                                        targetNode = temp as ISelectableNode;
                                        baseDist = dist;
                                    }
                                    else if (null != targetNode && baseDist == dist)
                                    {
                                        //同じ距離であれば、上にあるブロックを選択対象とする
                                        if (targetNode.GetSelectRectangle().Top > temp.BoundingRectangle.Top)
                                        {
                                            targetNode = temp as ISelectableNode;
                                            baseDist = dist;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In edit mode, horizontal moves from a block land on a connected
                            // line; moves from a line land on one of its end blocks.
                            ProgramStructureBlock block = node as ProgramStructureBlock;
                            if (null != block)
                            {
                                ConnectionPoint cp = null;
                                if( Destination.Left == destination)
                                {
                                    cp = block.LeftConnectionPoint;
                                }
                                else
                                {
                                    cp = block.RightConnectionPoint;
                                }
                                RectangleF sr = RectangleF.Empty;
                                foreach (var co in cp.Connections.Members)
                                {
                                    EndPoint ep = co as EndPoint;
                                    if (null != ep)
                                    {
                                        ProgramStructureLineConnector lineCon = ep.Container as ProgramStructureLineConnector;
                                        if(null != lineCon)
                                        {
                                            // Each attached line is judged by the block at its
                                            // other end: FromNode's bounds when this endpoint is
                                            // the head, ToNode's bounds when it is the tail.
                                            RectangleF dr = RectangleF.Empty;
                                            if( ep is HeadEndPoint)
                                            {
                                                dr = (lineCon.FromNode as ProgramStructureBlock).BoundingRectangle;
                                            }
                                            else
                                            {
                                                dr = (lineCon.ToNode as ProgramStructureBlock).BoundingRectangle;
                                            }
                                            // The line whose other-end block has the smallest top
                                            // wins. sr starts empty, but the first line is always
                                            // taken because targetNode is still null.
                                            if( null == targetNode || sr.Top > dr.Top )
                                            {
                                                targetNode = lineCon;
                                                sr = dr;
                                            }
                                            else if (null != targetNode && sr.Top == dr.Top)
                                            {
                                                // On equal tops, the line whose other-end block lies
                                                // nearer the current node replaces the target.
                                                PointF ptCurrent = currentNode.GetSelectRectangle().Location;
                                                PointF ptTarget = sr.Location;
                                                PointF ptNewTarget = dr.Location;
                                                float targetCurrDist_x = ptTarget.X - ptCurrent.X;
                                                float targetCurrDist_y = ptTarget.Y - ptCurrent.Y;
                                                float newTargetCurrDist_x = ptNewTarget.X - ptCurrent.X;
                                                float newTargetCurrDist_y = ptNewTarget.Y - ptCurrent.Y;
                                                if (Math.Sqrt(targetCurrDist_x * targetCurrDist_x + targetCurrDist_y * targetCurrDist_y) > Math.Sqrt(newTargetCurrDist_x * newTargetCurrDist_x + newTargetCurrDist_y * newTargetCurrDist_y))
                                                {
                                                    //終端が現在と近いのであればのターゲットとして扱う。
                                                    targetNode = lineCon;
                                                    sr = dr;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Neither a block nor a line: no destination.
                                ProgramStructureLineConnector lineCon = node as ProgramStructureLineConnector;
                                if (null == lineCon)
                                {
                                    return null;
                                }

                                // The side of the block that the head endpoint's port sits on
                                // decides which end block lies in the chosen direction.
                                ProgramStructureConnectionPoint cp = lineCon.HeadEndPoint.Port as ProgramStructureConnectionPoint;
                                if (null == cp)
                                {
                                    return null;
                                }
                                // Right picks ToNode when the head port reports
                                // RelativePosition.Left, otherwise FromNode; Left mirrors this
                                // with RelativePosition.Right.
                                if (Destination.Right == destination)
                                {
                                    if (RelativePosition.Left == cp.RelativePosition)
                                    {
                                        targetNode = lineCon.ToNode as ISelectableNode;
                                        break;
                                    }
                                    else
                                    {
                                        targetNode = lineCon.FromNode as ISelectableNode;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (RelativePosition.Right == cp.RelativePosition)
                                    {
                                        targetNode = lineCon.ToNode as ISelectableNode;
                                        break;
                                    }
                                    else
                                    {
                                        targetNode = lineCon.FromNode as ISelectableNode;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
                case Destination.Up:
                case Destination.Down:
                    {
                        // The vertical counterpart of the non-edit horizontal search: the top or
                        // bottom connection point supplies the neighbours, and X takes the role Y
                        // had.
                        if( EditorMode.Edit != m_diagramAccessor.GetEditorMode())
                        { 

                            ProgramStructureBlock block = node as ProgramStructureBlock;
                            if (null == block)
                            {
                                return null;
                            }

                            // The list again collects the visible block at the far end of each
                            // visible line on this side.
                            ConnectionPoint cp = ((Destination.Up == destination) ? block.TopConnectionPoint : block.BottomConnectionPoint);
                            var lines = new List<ISelectableNode>();
                            foreach (var co in cp.Connections.Members)
                            {
                                EndPoint ep = co as EndPoint;
                                if (null != ep && null != ep.Container as ISelectableNode)
                                {
                                    var line = ep.Container as ProgramStructureLineConnector;
                                    if (line.Visible)
                                    {
                                        if (line.ToNode == block)
                                        {
                                            if ((line.FromNode as Node).Visible)
                                            {
                                                lines.Add(line.FromNode as ISelectableNode);
                                            }
                                        }
                                        else
                                        {
                                            if ((line.ToNode as Node).Visible)
                                            {
                                                lines.Add(line.ToNode as ISelectableNode);
                                            }
                                        }
                                    }
                                }
                            }

                            if (lines.Any())
                            {
                                //セルの終端のほうが移動先より近ければ移動先と判断する
                                foreach (var line in lines)
                                {
                                    if (null == targetNode)
                                    {
                                        targetNode = line;
                                    }
                                    else
                                    {
                                        // Among connected blocks the leftmost by select-rectangle
                                        // X wins. When X is equal according to
                                        // LayoutHelper.Equals, the one nearer the current node in
                                        // straight-line distance wins.
                                        if (LayoutHelper.Equals(targetNode.GetSelectRectangle().X, line.GetSelectRectangle().X))
                                        {
                                            PointF ptCurrent = currentNode.GetSelectRectangle().Location;
                                            PointF ptTarget = targetNode.GetSelectRectangle().Location;
                                            PointF ptNewTarget = line.GetSelectRectangle().Location;
                                            float targetCurrDist_x = ptTarget.X - ptCurrent.X;
                                            float targetCurrDist_y = ptTarget.Y - ptCurrent.Y;
                                            float newTargetCurrDist_x = ptNewTarget.X - ptCurrent.X;
                                            float newTargetCurrDist_y = ptNewTarget.Y - ptCurrent.Y;
                                            if (Math.Sqrt(targetCurrDist_x * targetCurrDist_x + targetCurrDist_y * targetCurrDist_y) > Math.Sqrt(newTargetCurrDist_x * newTargetCurrDist_x + newTargetCurrDist_y * newTargetCurrDist_y))
                                            {
                                                //終端が現在と近いのであればのターゲットとして扱う。
                                                targetNode = line;
                                            }
                                        }
                                        else
                                        {
                                            // A strictly smaller X replaces the target, so the
                                            // leftmost connected block wins.
                                            if (targetNode.GetSelectRectangle().X > line.GetSelectRectangle().X)
                                            {
                                                targetNode = line;
                                            }
                                        }
                                    }
                                }
                            }
                            else 
                            { 
                                //手前の座標から近いノードを抽出
                                var nodes = Controller.Model.Nodes.OfType<ISelectableNode>()
                                               .Where((n) => { return n.IsSelectable && (n as Node).Visible; }).Cast<Node>();
                                // With no connected block, candidates lie entirely above or below
                                // this node and overlap its rounded horizontal span; lines count
                                // as well as blocks.
                                float referencePointY = (Destination.Up == destination) ? node.BoundingRectangle.Top : node.BoundingRectangle.Bottom;
                                float referenceLeftPoint = (float)Math.Round(currentNode.GetSelectRectangle().Left);
                                float referenceRightPoint = (float)Math.Round(currentNode.GetSelectRectangle().Right);
                                if (Destination.Up == destination)
                                {
                                    nodes = nodes.Where(n => { return (n.BoundingRectangle.Bottom < referencePointY)
                                                                    && (n.BoundingRectangle.Left < referenceRightPoint) && (n.BoundingRectangle.Right > referenceLeftPoint); });
                                }
                                else
                                {
                                    nodes = nodes.Where(n => { return (n.BoundingRectangle.Top > referencePointY)
                                                                    && (n.BoundingRectangle.Left < referenceRightPoint) && (n.BoundingRectangle.Right > referenceLeftPoint); });
                                }
                                if (!nodes.Any())
                                {
                                    return null;
                                }

                                // The gap runs from this node's top or bottom edge to the
                                // candidate's facing edge. The smallest gap wins, and on equal
                                // gaps the candidate further left wins.
                                float referenceY = (Destination.Up == destination) ? node.BoundingRectangle.Top : node.BoundingRectangle.Bottom;
                                float baseDist = 0.0f;
                                foreach (Node temp in nodes)
                                {
                                    float dist = referenceY - ((Destination.Up == destination) ? temp.BoundingRectangle.Bottom : temp.BoundingRectangle.Top);
                                    dist = Math.Abs(dist);
                                    if (null == targetNode || baseDist > dist)
                                    {
                                        targetNode = temp as ISelectableNode;
                                        baseDist = dist;
                                    }
                                    else if (null != targetNode && baseDist == dist)
                                    {
                                        //同じ距離であれば、より左側にあるブロックを選択対象とする
                                        if (targetNode.GetSelectRectangle().Left > temp.BoundingRectangle.Left)
                                        {
                                            targetNode = temp as ISelectableNode;
                                            baseDist = dist;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Edit mode, vertical: a block moves to a line on its top or bottom
                            // connection point, a line moves to one of its end blocks.
                            ProgramStructureBlock block = node as ProgramStructureBlock;
                            if (null != block)
                            {
                                ConnectionPoint cp = null;
                                if (Destination.Up == destination)
                                {
                                    cp = block.TopConnectionPoint;
                                }
                                else
                                {
                                    cp = block.BottomConnectionPoint;
                                }
                                RectangleF sr = RectangleF.Empty;
                                foreach (var co in cp.Connections.Members)
                                {
                                    EndPoint ep = co as EndPoint;
                                    if (null != ep)
                                    {
                                        ProgramStructureLineConnector lineCon = ep.Container as ProgramStructureLineConnector;
                                        if (null != lineCon)
                                        {
                                            RectangleF dr = RectangleF.Empty;
                                            if (ep is HeadEndPoint)
                                            {
                                                dr = (lineCon.FromNode as ProgramStructureBlock).BoundingRectangle;
                                            }
                                            else
                                            {
                                                dr = (lineCon.ToNode as ProgramStructureBlock).BoundingRectangle;
                                            }
                                            // The line whose other-end block has the smallest left
                                            // edge wins. On equal left edges, the one nearer the
                                            // current node in straight-line distance wins.
                                            if (null == targetNode || sr.Left > dr.Left)
                                            {
                                                targetNode = lineCon;
                                                sr = dr;
                                            }
                                            else if (null != targetNode && sr.Left == dr.Left)
                                            {
                                                PointF ptCurrent = currentNode.GetSelectRectangle().Location;
                                                PointF ptTarget = sr.Location;
                                                PointF ptNewTarget = dr.Location;
                                                float targetCurrDist_x = ptTarget.X - ptCurrent.X;
                                                float targetCurrDist_y = ptTarget.Y - ptCurrent.Y;
                                                float newTargetCurrDist_x = ptNewTarget.X - ptCurrent.X;
                                                float newTargetCurrDist_y = ptNewTarget.Y - ptCurrent.Y;
                                                if (Math.Sqrt(targetCurrDist_x * targetCurrDist_x + targetCurrDist_y * targetCurrDist_y) > Math.Sqrt(newTargetCurrDist_x * newTargetCurrDist_x + newTargetCurrDist_y * newTargetCurrDist_y))
                                                {
                                                    //終端が現在と近いのであればのターゲットとして扱う。
                                                    targetNode = lineCon;
                                                    sr = dr;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Neither a block nor a line: no destination.
                                ProgramStructureLineConnector lineCon = node as ProgramStructureLineConnector;
                                if (null == lineCon)
                                {
                                    return null;
                                }

                                ProgramStructureConnectionPoint cp = lineCon.HeadEndPoint.Port as ProgramStructureConnectionPoint;
                                if (null == cp)
                                {
                                    return null;
                                }
                                // Down picks ToNode when the head port reports
                                // RelativePosition.Top, otherwise FromNode; Up picks ToNode for
                                // RelativePosition.Bottom, otherwise FromNode.
                                if (Destination.Down == destination)
                                {
                                    if (RelativePosition.Top == cp.RelativePosition)
                                    {
                                        targetNode = lineCon.ToNode as ISelectableNode;
                                        break;
                                    }
                                    else
                                    {
                                        targetNode = lineCon.FromNode as ISelectableNode;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (RelativePosition.Bottom == cp.RelativePosition)
                                    {
                                        targetNode = lineCon.ToNode as ISelectableNode;
                                        break;
                                    }
                                    else
                                    {
                                        targetNode = lineCon.FromNode as ISelectableNode;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
                case Destination.Next:
                case Destination.Prev:
                    {
                        // Tab cycling works only from a line. It steps through the lines whose
                        // tail endpoints share this line's tail port.
                        ProgramStructureLineConnector lineCon = node as ProgramStructureLineConnector;
                        if (null == lineCon)
                        {
                            return null;
                        }

                        // Every TailEndPoint on the port is collected, including this line's own,
                        // so the list is never empty when the line is attached.
                        ProgramStructureConnectionPoint cp = lineCon.TailEndPoint.Port as ProgramStructureConnectionPoint;
                        var lines = new List<ProgramStructureLineConnector>();
                        foreach (var co in cp.Connections.Members)
                        {
                            TailEndPoint te = co as TailEndPoint;
                            if (null != te)
                            {
                                lines.Add(te.Container as ProgramStructureLineConnector);
                            }
                        }

                        // A line with no siblings stays where it is.
                        if (1 == lines.Count)
                        {
                            //頂が見出しのみの場合アクティブノードは不要
                            targetNode = (ISelectableNode)lineCon;
                        }
                        else
                        {
                            // The siblings are ordered by their ToNode blocks. Side ports (left or
                            // right) sort top to bottom and then left to right; top and bottom
                            // ports sort left to right and then top to bottom.
                            if (RelativePosition.Left == cp.RelativePosition || RelativePosition.Right == cp.RelativePosition)
                            {
                                lines = lines
                                        .OrderBy(node1 => (node1.ToNode as Node).BoundingRectangle.Top)
                                        .ThenBy(node1 => (node1.ToNode as Node).BoundingRectangle.Left)
                                        .ToList();
                            }
                            else
                            {
                                lines = lines
                                        .OrderBy(node1 => (node1.ToNode as Node).BoundingRectangle.Left)
                                        .ThenBy(node1 => (node1.ToNode as Node).BoundingRectangle.Top)
                                        .ToList();
                            }
                            // If this line is not found in the list, cycling starts from index 0.
                            int currentIndex = 0;
                            for (int i = 0; i < lines.Count; i++)
                            {
                                if (lines[i] == lineCon)
                                {
                                    currentIndex = i;
                                }
                            }
                            // The index wraps around in both directions. With 3 siblings, Next
                            // from index 2 goes to 0, and Prev from index 0 goes to 2.
                            int targetIndex = (Destination.Next == destination) ? currentIndex + 1 : currentIndex - 1;
                            if (0 > targetIndex)
                            {
                                targetIndex = lines.Count - 1;
                            }
                            if (lines.Count <= targetIndex)
                            {
                                targetIndex = 0;
                            }

                            // ElementAtOrDefault cannot go out of range here because the index was
                            // wrapped into the list's range above.
                            targetNode = lines.ElementAtOrDefault(targetIndex);
                        }
                        break;
                    }
            }
            return targetNode;
        }
        #endregion

        #region イベント通知

        /// <summary>
        /// アクティブノード変更を通知します。
        /// </summary>
        /// <param name="activeNode">変更後のアクティブノード</param>
        private void OnActiveNodeChanged(Node activeNode)
        {
            // Raises ActiveNodeChanged only when a handler is attached.
            if (ActiveNodeChanged != null)
            {
                ActiveNodeChanged(this, new ActiveNodeChangedEventArgs(activeNode));
            }
        }

        /// <summary>
        /// ドラック状態変更を通知します。
        /// </summary>
        /// <param name="dragging">変更後のドラック状態</param>
        private void OnDraggingChanged(bool dragging)
        {
            // The whole client area is invalidated so the rubber band frame appears or disappears.
            Controller.UpdateInfo.UpdateRefreshRect(Controller.View.ClientRectangle);
        }

        /// <summary>
        /// セルカーソル表示位置変更を通知します。
        /// </summary>
        /// <param name="location">変更後のセルカーソル表示位置</param>
        private void OnCursorCellPositionChanged(PointF location)
        {
            // Raises CursorCellPositionChanged only when a handler is attached.
            if (CursorCellPositionChanged != null)
            {
                CursorCellPositionChanged(this, new CursorCellPositionChangedEventArgs(location));
            }
        }


        #endregion
        /// <summary>
        /// ツールの状態変化を全体に伝えるために、ステータスを更新します。
        /// </summary>
        /// <param name="selectNodes">選択ノード</param>
        /// <param name="activeNode">アクティブノード</param>
        /// <param name="force">選択状態の調整を行わない場合、true</param>
        public void UpdateSelection(ISelectableNode[] selectNodes, Node activeNode,bool force = false)
        {
            // isPause is decided from the caller's arguments before AdjustSelection runs: edit
            // mode, a non-empty request with an active node, and an existing selection.
            bool isPause = false;

            // 更新時にツールの選択状態が変更を加えることや、ブロック以外の選択が優先される場合がある
            if (EditorMode.Edit == m_diagramAccessor.GetEditorMode() 
                && null != selectNodes 
                && selectNodes.Any() 
                && null != activeNode 
                && SelectNodes.Any())
            {
                isPause = true;
            }

            // Forced calls take the request exactly as given. Otherwise AdjustSelection may merge
            // it with the current selection using the live Shift and Ctrl state, or change the
            // active node.
            if (!force)
            {
                AdjustSelection(ref selectNodes, ref activeNode); 
            }

            // 更新時にカーソル表示位置が変更を加えることがある
            m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);
            if (isPause)
            {
                // Reached when adjustment emptied both the request and the active node, for
                // example when Ctrl re-clicks the only selected node. The cell cursor is then
                // placed next to the old primary node.
                if (null == selectNodes || !selectNodes.Any())
                {
                    if (null == activeNode)
                    {
                        // For a block, the cursor goes to its left edge at the next grid line at
                        // or below its bottom. A bottom of 47 with a grid height of 20 gives 60.
                        if (SelectNodes.FirstOrDefault() is ProgramStructureBlock)
                        {
                            RectangleF rect = SelectNodes.FirstOrDefault().GetSelectRectangle();
                            SetCursorCellPositionImpl(rect.Left,(float)((int)Math.Ceiling(rect.Bottom / LayoutConstants.GridHeight) * LayoutConstants.GridHeight));
                        }
                        else
                        {
                            // For a line, the cursor goes to the right edge and top of the line's
                            // FromNode block.
                            ProgramStructureLineConnector firstLine = SelectNodes.FirstOrDefault() as ProgramStructureLineConnector;
                            if (null != firstLine)
                            {
                                RectangleF rect = (firstLine.FromNode as ProgramStructureBlock).BoundingRectangle;
                                SetCursorCellPositionImpl(rect.Right,rect.Top);
                            }
                        }
                    }
                }
            }

            // Order matters here: the cursor placement above reads the old selection before this
            // assignment replaces it. The SelectNodes setter then moves the Select flags, and a
            // null array clears them.
            SelectNodes = ((null != selectNodes) ? selectNodes.ToList() : null);
            // Raises ActiveNodeChanged even when the value is unchanged.
            ActiveNode = activeNode;
            if (null != ActiveNode)
            {
                // Any active node hides the cell cursor, so a node selection and a visible cursor
                // never coexist after this call.
                SetCursorCellPositionImpl(-1.0f, -1.0f);
            }
            // Highlights are recomputed from the new selection and active node before the view is
            // refreshed.
            UpdateHighlightNodes();

            Controller.UpdateInfo.UpdateRefreshRect(Controller.View.ClientRectangle);
            m_programStructureUpdater.EndUpdateDiagram();
        }

        /// <summary>
        /// 選択ノードのアクティブノード設定を調整
        /// </summary>
        private void AdjustSelection(ref ISelectableNode[] selectNodes, ref Node activeNode)
        {
            // A null request, or no current selection, means there is nothing to merge with, and
            // the request is used as given.
            if (null == selectNodes || !SelectNodes.Any())
            {
                return;
            }

            // The result starts empty for a plain click. With Shift (but not Shift+Tab) or Ctrl
            // held, it starts as a copy of the current selection, so the request extends that
            // selection.
            List<ISelectableNode> adjustSelectNodes = new List<ISelectableNode>();

            // Tab is excluded from the Shift test so that Shift+Tab navigation replaces the
            // selection instead of extending it.
            bool isCtrlPressed = IsKeyPress(Keys.ControlKey);
            if ((IsKeyPress(Keys.ShiftKey) && !IsKeyPress(Keys.Tab)) || isCtrlPressed)
            {
                adjustSelectNodes.AddRange(SelectNodes);
            }

            // The request is walked in reverse and each new node is inserted at the front, so new
            // nodes end up ahead of kept ones in request order. With [A,B] selected, requesting
            // [C,A] gives [C,A,B] with Shift, [C,B] with Ctrl (A toggled off), and [C,A] with no
            // modifier.
            foreach (var node in selectNodes.Reverse())
            {
                if (adjustSelectNodes.Contains(node))
                {
                    if (isCtrlPressed)
                    {
                        adjustSelectNodes.Remove(node);
                    }
                    else if (node == selectNodes.First())
                    {
                        adjustSelectNodes.Remove(node);
                        adjustSelectNodes.Insert(0, node);
                    }
                    continue;
                }
                // Nodes not yet in the list go to the front, so the request's first node becomes
                // primary unless it was toggled off.
                adjustSelectNodes.Insert(0, node);
            }

            // When nothing is left, which happens when Ctrl toggles everything off or an empty
            // request arrives with no modifier, outside edit mode one node is kept. That is the
            // old primary for an empty request, otherwise the request's first node, so this path
            // does not leave the view-mode selection empty.
            if (!adjustSelectNodes.Any())
            {
                if (!selectNodes.Any())
                {
                    if (EditorMode.Edit != m_diagramAccessor.GetEditorMode())
                    {
                        adjustSelectNodes.Add(SelectNodes.First());
                    }
                }
                else
                {
                    if (EditorMode.Edit != m_diagramAccessor.GetEditorMode())
                    {
                        adjustSelectNodes.Add(selectNodes.First());
                    }
                }
            }

            // An empty request outside edit mode keeps the current active node. Otherwise, if the
            // primary node changed, the active node becomes that node's GetActiveNode, or null in
            // edit mode when the list ended up empty.
            if (!selectNodes.Any())
            {
                if (EditorMode.Edit != m_diagramAccessor.GetEditorMode())
                {
                    activeNode = ActiveNode;
                }
            }
            else if (selectNodes.FirstOrDefault() != adjustSelectNodes.FirstOrDefault())
            {
                var activeSelectNode = adjustSelectNodes.FirstOrDefault();
                if( null != activeSelectNode)
                {
                    activeNode = activeSelectNode.GetActiveNode();
                }
                else if (EditorMode.Edit == m_diagramAccessor.GetEditorMode())
                {
                    activeNode = null;
                }
            }

            // The merged list replaces the caller's array through the ref parameter.
            selectNodes = adjustSelectNodes.ToArray();
        }
        /// <summary>
        /// 注目ノードの更新
        /// </summary>
        private void UpdateHighlightNodes()
        {
            // Edit mode and an empty selection show no highlights. The old Highlight flags are
            // cleared directly, with the link manager paused around the change.
            if (!SelectNodes.Any() || EditorMode.Edit == m_diagramAccessor.GetEditorMode())
            {
                Controller.Model.LinkManager.Pause();
                foreach (var node in m_highlightNodeList)
                {
                    node.SelectState &= ~SelectState.Highlight;
                }
                m_highlightNodeList.Clear();
                Controller.Model.LinkManager.Resume();
                return;
            }

            // The highlight set is the selection, plus every edge and node reached backwards
            // through entering edges, plus every edge and node reached forwards through leaving
            // edges.
            var highlightNodes = new HashSet<ISelectableNode>();
            var enteringList = new List<ISelectableNode>();
            var leavingList = new List<ISelectableNode>();

            highlightNodes.UnionWith(SelectNodes);
            // isParent is true when ActiveNode is null or is not itself an ISelectableNode, that
            // is, when the active part lies inside the primary node.
            bool isParent = !((ActiveNode as ISelectableNode) is ISelectableNode);
            foreach (var node in SelectNodes)
            {
                EnteringNodes(node, ref enteringList);
                // For the primary node in that case, the forward walk is limited at the first
                // level to edges leading to the node that holds the first DstDatas entry of the
                // active part's data.
                if (isParent && node == SelectNodes.FirstOrDefault())
                {
                    //見出しが選択対象に存在した場合、見出しの子を選択対象とする
                    IProgramStructureDataAccessor parent = ActiveNode as IProgramStructureDataAccessor;
                    if (null != parent)
                    {
                        IProgramStructureMemberBlockData data = parent.ProgramStructureData as IProgramStructureMemberBlockData;
                        if (null != data)
                        {
                            // Only the first destination entry is used. Deeper levels of the walk
                            // are not filtered, because the recursive call passes no data.
                            Tuple<IProgramStructureData, RelationType> childData = data.DstDatas.FirstOrDefault();
                            if (null != childData)
                            {
                                LeavingNodes(SelectNodes.FirstOrDefault(), ref leavingList, childData.Item1);
                                // continue skips the unfiltered fallback below, so the primary
                                // node is walked forwards only once.
                                continue;
                            }
                        }
                    }
                    // The active part has no member-block data or no destination, so the primary
                    // node is walked forwards without a filter.
                    LeavingNodes(SelectNodes.FirstOrDefault(), ref leavingList, null);
                }
                else
                {
                    // Every other selected node gets an unfiltered forward walk.
                    LeavingNodes(node, ref leavingList);
                }
            }

            // The HashSet removes duplicates where the backward and forward walks reach the same
            // node.
            highlightNodes.UnionWith(enteringList);
            highlightNodes.UnionWith(leavingList);

            // The HighlightNodes setter removes the flag from the old set and puts it on the new
            // one.
            HighlightNodes = highlightNodes;
        }

        /// <summary>
        /// 注目ノードの取得（Entering）
        /// </summary>
        private void EnteringNodes(ISelectableNode target, ref List<ISelectableNode> enteringNodes)
        {
            // Walks backwards depth-first, adding each selectable entering edge and then its
            // source node, and recursing from that source.
            Node leaveNode = target as Node;
            if (null == leaveNode)
            {
                return;
            }
            // The Contains checks on edges and nodes stop cycles and repeated visits. Each lookup
            // scans the list, so cost grows with the square of the chain length.
            foreach (IGraphEdge edge in leaveNode.EdgesEntering)
            {
                ISelectableNode node = edge as ISelectableNode;
                if (null != node && !enteringNodes.Contains(node))
                {
                    enteringNodes.Add(node);
                    // A source node already in the list is not walked again, which also ends
                    // recursion at shared upstream nodes.
                    ISelectableNode targetNode = edge.FromNode as ISelectableNode;
                    if (null != targetNode && !enteringNodes.Contains(targetNode))
                    {
                        enteringNodes.Add(targetNode);
                        EnteringNodes(targetNode, ref enteringNodes);
                    }
                }
            }
        }

        /// <summary>
        /// 注目ノードの取得（Leaving）
        /// </summary>
        private void LeavingNodes(ISelectableNode target, ref List<ISelectableNode> leavingNodes, IProgramStructureData relatedStructureData = null)
        {
            // The mirror of EnteringNodes. It walks forward depth-first through leaving edges,
            // adding each edge and its target node.
            Node leaveNode = target as Node;
            if (null == leaveNode)
            {
                return;
            }
            // Only edges that are ISelectableNode and not yet collected are followed.
            foreach (IGraphEdge edge in leaveNode.EdgesLeaving)
            {
                ISelectableNode node = edge as ISelectableNode;
                if (null != node && !leavingNodes.Contains(node))
                {
                    // With a data filter, only edges whose target node holds exactly that data
                    // object, compared by reference, are followed at this level.
                    if (null != relatedStructureData)
                    {
                        Node toNode = edge.ToNode as Node;
                        if (null == toNode || ((toNode as IProgramStructureDataAccessor).ProgramStructureData != relatedStructureData))
                        {
                            continue;
                        }
                    }
                    // The edge is added before its target, and the target's own walk runs only if
                    // the target was not already collected.
                    leavingNodes.Add(edge as ISelectableNode);
                    ISelectableNode targetNode = edge.ToNode as ISelectableNode;
                    if (null != targetNode && !leavingNodes.Contains(targetNode))
                    {
                        leavingNodes.Add(targetNode);
                        // The recursive call passes no filter, so everything downstream of a
                        // matching first-level target is highlighted.
                        LeavingNodes(targetNode, ref leavingNodes);
                    }
                }
            }
        }
    }
}
