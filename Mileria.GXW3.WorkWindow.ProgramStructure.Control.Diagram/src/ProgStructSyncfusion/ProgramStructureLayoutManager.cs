/*
 * Places program-structure blocks on a grid and pushes blocks downward when they overlap, as an
 * extension of the diagram library's LayoutManager. Auto layout walks the DstDatas graph from root
 * data to give each data a column, CreateContextForAutoLayout turns columns into x offsets and
 * stacks blocks per column into y offsets, and DoLayout(context) applies them through DoOffset.
 * MoveCollision pushes any visible block that overlaps a one-cell-padded rectangle around moved
 * blocks, then repeats for the blocks it pushed. Each moving pass sets UpdatingLayout and pauses
 * the model's event sink so OnPropertyChanged ignores the manager's own moves, then raises
 * LayoutCompleted. While Filtering is set, AutoLayoutDataList switches to a second list and
 * DoOffset stops writing positions back, so UnFilter can restore the saved Location values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Collections.Concurrent;

using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// Extended LayoutManager
    /// </summary>
	[System.ComponentModel.DesignerCategory("")]
    internal class ProgramStructureLayoutManager : LayoutManager, ILayoutSuspendable, ILayoutProvider
    {
        #region classes
        //----------------------------------------------------------------------
        //  class AutoLayoutData
        //----------------------------------------------------------------------
        private class AutoLayoutData
        {
            /// <summary>
            /// The data entry being placed; one AutoLayoutData exists per data in the active list.
            /// </summary>
            public IProgramStructureData PsData
            {
                get;
                set;
            }

            /// <summary>
            /// Column index counted in DstDatas steps from a root, where 0 is the root column;
            /// CreateContextForAutoLayout turns it into an x position.
            /// </summary>
            public int Col
            {
                get;
                set;
            }

            public AutoLayoutData(IProgramStructureData psData, int col)
            {
                this.PsData = psData;
                this.Col = col;
            }
        }

        //----------------------------------------------------------------------
        //  class LayoutContext
        //----------------------------------------------------------------------
        private class LayoutContext
        {
            /// <summary>
            /// Maps each node to the (dx, dy) offset that DoLayout(context) adds to its current
            /// position.
            /// </summary>
            Dictionary<ILayoutableNode, Tuple<float, float>> m_affectedNodes;
            public Dictionary<ILayoutableNode, Tuple<float, float>> AffectedNodes
            {
                get
                {
                    // Created lazily, so DoLayout(context) can still iterate an empty map when
                    // CreateContextForAutoLayout returned early without assigning offsets.
                    return this.m_affectedNodes ?? (this.m_affectedNodes = new Dictionary<ILayoutableNode, Tuple<float, float>>());
                }
                set
                {
                    this.m_affectedNodes = value;
                }
            }
        }
        #endregion

        #region private member
        /// <summary>Dispose flag</summary>
        private bool m_disposed;

        /// <summary>AutoLayout exec data</summary>
        private List<AutoLayoutData> m_autoLayoutDataList = new List<AutoLayoutData>();

        /// <summary>AutoLayout exec data (when filtering)</summary>
        private List<AutoLayoutData> m_autoLayoutDataListForFilter = new List<AutoLayoutData>();

		/// <summary>Visible data list for filter</summary>
		private List<IProgramStructureData> m_visibleDataListForFilter = new List<IProgramStructureData>();

		/// <summary>AutoLayout added data</summary>
		private HashSet<IProgramStructureData> m_autoLayoutAddedList = new HashSet<IProgramStructureData>();

		/// <summary>Current information</summary>
		private int m_currentCol;

        /// <summary>Pending layout information</summary>
        private List<ILayoutableNode> m_pendingInfo = new List<ILayoutableNode>();

        /// <summary>Layout suspended count</summary>
        int m_layoutSuspendCount;

        /// <summary>ProgramStructureDiagram object</summary>
        IProgramStructureNotify m_programStructureNotify;

        #endregion private member

        #region public method

        /// <summary>
        /// Takes the model whose nodes it moves and the receiver that DoOffset notifies after each
        /// position write-back.
        /// </summary>
        public ProgramStructureLayoutManager(Model model, IProgramStructureNotify programStructureNotify)
            : base(model)
        {
            // AutoLayout must be true for CanLayout to let size changes reach the collision pass.
            AutoLayout = true;

            this.m_programStructureNotify = programStructureNotify;

            // Dispose(true) removes this subscription again.
            Model.EventSink.PropertyChanging += new PropertyChangingEventHandler(OnPropertyChanging);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Flag</param>
        protected override void Dispose(bool disposing)
        {
            // A second Dispose returns here, so the handler is not removed twice and the base
            // dispose runs once.
            if (this.m_disposed)
            {
                return;
            }

            // The model is touched only on an explicit dispose, not from a finalizer path.
            if (disposing == true)
            {
                Model.EventSink.PropertyChanging -= new PropertyChangingEventHandler(OnPropertyChanging);
            }

            base.Dispose(disposing);

            this.m_disposed = true;
        }

        /// <summary>
        /// Suspend layout process for collision detection
        /// </summary>
        public void SuspendCollisionProcess()
        {
            // Nested counter: every call must be matched by one ResumeCollisionProcess, and size
            // changes are only queued while it is above zero.
            ++m_layoutSuspendCount;
        }

        /// <summary>
        /// Resume layout process for collision detection
        /// </summary>
        public void ResumeCollisionProcess()
        {
            // Surplus resumes at zero are ignored; only the resume that brings the count back to
            // zero flushes the queued size changes through DoLayout.
            if (m_layoutSuspendCount > 0)
            {
                --m_layoutSuspendCount;

                if (m_layoutSuspendCount == 0)
                {
                    DoLayout();
                }
            }
        }

        /// <summary>
        /// Moves a whole group by cellOffcet grid cells, rejects the entire move if the group would
        /// enter the non-selectable margin, and lets each moved block push the others down.
        /// </summary>
        public void MoveBlocks(List<ILayoutableNode> moveNodes, Point cellOffcet)
        {
            bool canNotMove = false;

            //check left side
            if (0 > cellOffcet.X)
            {
                // Only the leftmost edge matters because every block shifts by the same amount;
                // moveNodes must be non-empty here, as Min throws on an empty sequence. Example
                // with a grid width of 10 and a two-cell margin: left 30 moved by -2 cells gives
                // 10, below 20, so nothing moves.
                float left = moveNodes.Min(node => node.GetLayoutRectangle().Left);
                // Both sides are rounded so float noise in the rectangle does not flip the
                // comparison at the margin edge.
                if (Math.Round(LayoutConstants.NonSelectableArea_HorizontalCellCount * LayoutConstants.GridWidth) >
                    Math.Round(left + cellOffcet.X * LayoutConstants.GridWidth))
                {
                    canNotMove = true;
                }
            }

            //check upper side
            if (0 > cellOffcet.Y)
            {
                // Same margin check for upward moves, using the topmost edge of the group.
                float upper = moveNodes.Min(node => node.GetLayoutRectangle().Top);
                if (Math.Round(LayoutConstants.NonSelectableArea_VerticalCellCount * LayoutConstants.GridHeight) >
                    Math.Round(upper + cellOffcet.Y * LayoutConstants.GridHeight))
                {
                    canNotMove = true;
                }
            }

            if (canNotMove)
            {
                return;
            }

            UpdatingLayout = true; ;
            Model.EventSink.Pause();

            // Processed top to bottom so upper blocks settle, and push what lies below, before
            // lower ones are handled.
            var sortedNodes = moveNodes.OrderBy(node => node.GetLayoutRectangle().Top);

            foreach (var node in sortedNodes)
            {
                DoOffset(node, cellOffcet.X * LayoutConstants.GridWidth, cellOffcet.Y * LayoutConstants.GridHeight);
				FitToGrid(node);
                var moveNode = new List<ILayoutableNode>();
                moveNode.Add(node);
                // Passing the whole group as exclusions keeps blocks in the moving group from
                // pushing each other; only other blocks are displaced.
                MoveCollision(moveNode, moveNodes);
            }

            Model.EventSink.Resume();
            UpdatingLayout = false;
            // The event lists only the requested blocks, not the blocks displaced by
            // MoveCollision.
            OnLayoutCompleted(new LayoutCompletedEventArgs(moveNodes));
        }

        /// <summary>
        /// Move block without collion with other blocks
        /// </summary>
        /// <param name="moveNodes">Move target node</param>
        /// <param name="cellOffcet">Move cell count</param>
        public void MoveNotCollisionBlocks(List<ILayoutableNode> moveNodes, Point cellOffcet, bool enableCollisionCheck = true)
        {
            // An empty request returns without pausing events or raising LayoutCompleted.
            if (!moveNodes.Any())
            {
                // Do nothing
                return;
            }

            // Arrangement target node(Sort target node for Your own collision check)
            if (0 == cellOffcet.X)
            {
                // Vertical movement
                if (0 > cellOffcet.Y)
                {
                    // The collision test excludes only the block being moved, so other group
                    // members count as obstacles; moving the leading edge first clears space for
                    // the blocks behind it. Upward moves therefore start with the smallest Top.
                    moveNodes = moveNodes.OrderBy(node => node.GetLayoutRectangle().Top).ToList(); // The ascending order
                }
                else
                {
                    // Downward moves (and a zero offset) start with the largest Bottom.
                    moveNodes = moveNodes.OrderByDescending(node => node.GetLayoutRectangle().Bottom).ToList(); // The descending order
                }
            }
            else
            {
                // Horizontal movement
                if (0 > cellOffcet.X)
                {
                    // Any horizontal component decides the order by X alone, even for diagonal
                    // moves; leftward moves start with the smallest Left.
                    moveNodes = moveNodes.OrderBy(node => node.GetLayoutRectangle().Left).ToList(); // The ascending order
                }
                else
                {
                    // Rightward moves start with the largest Right.
                    moveNodes = moveNodes.OrderByDescending(node => node.GetLayoutRectangle().Right).ToList(); // The descending order
                }
            }
            UpdatingLayout = true;
            Model.EventSink.Pause();

            List<ILayoutableNode> movedNodes = new List<ILayoutableNode>();
            List<ILayoutableNode> movedTargetNodes = new List<ILayoutableNode>();
            // Unlike MoveBlocks, each block is judged alone: one that would cross the margin or
            // collide stays where it is while the others may still move.
            foreach (var node in moveNodes)
            {
                // Check horizontal move limit
                if (0 > cellOffcet.X)
                {
                    float left = node.GetLayoutRectangle().Left;
                    if (Math.Round(LayoutConstants.NonSelectableArea_HorizontalCellCount * LayoutConstants.GridWidth) >
                        Math.Round(left + cellOffcet.X * LayoutConstants.GridWidth))
                    {
                        continue;
                    }
                }

                // Check vertical move limit
                if (0 > cellOffcet.Y)
                {
                    float upper = node.GetLayoutRectangle().Top;
                    if (Math.Round(LayoutConstants.NonSelectableArea_VerticalCellCount * LayoutConstants.GridHeight) >
                        Math.Round(upper + cellOffcet.Y * LayoutConstants.GridHeight))
                    {
                        continue;
                    }
                }

                // Check block collision
                if (enableCollisionCheck)
                {
                    // Rectangle the block would occupy after the move, offsets rounded to whole
                    // units.
                    RectangleF tempRect = node.GetLayoutRectangle();
                    tempRect.X += (float)Math.Round(cellOffcet.X * LayoutConstants.GridWidth);
                    tempRect.Y += (float)Math.Round(cellOffcet.Y * LayoutConstants.GridHeight);
                    // Extend an invariant area in order to secure a space between blocks
                    tempRect.X = (float)Math.Round(tempRect.X - LayoutConstants.GridWidth);
                    tempRect.Y = (float)Math.Round(tempRect.Y - LayoutConstants.GridHeight);
                    tempRect.Width += LayoutConstants.GridWidth * 2;
                    tempRect.Height += LayoutConstants.GridHeight * 2;
                    // Rounds the height up to the next cell and always adds at least one cell when
                    // it is already a multiple: 40 becomes 50, and 43 also becomes 50.
                    tempRect.Height += (LayoutConstants.GridHeight - (tempRect.Height % LayoutConstants.GridHeight));

                    // Check other block collision(targetNodes is the same meaning because it always checks)
                    movedNodes.Add(node);
                    // Any visible block other than this one that intersects the padded destination
                    // makes the block stay put.
                    bool retIsCollision = IsCollidingBlock(tempRect, movedNodes, out movedTargetNodes);
                    movedNodes.Clear();
                    if (retIsCollision)
                    {
                        continue;
                    }
                }

                // Move node
                DoOffset(node, cellOffcet.X * LayoutConstants.GridWidth, cellOffcet.Y * LayoutConstants.GridHeight);
                FitToGrid(node);
            }

            Model.EventSink.Resume();
            UpdatingLayout = false;
            // The event lists every requested block, including those that were skipped.
            OnLayoutCompleted(new LayoutCompletedEventArgs(moveNodes));
        }

        /// <summary>
        /// Collision Layout
        /// </summary>
        /// <param name="targetNodes">Target node</param>
        public void CollisionLayout(List<ILayoutableNode> targetNodes)
        {
            // Resolves overlaps around the given blocks without moving them; unlike the other
            // public passes it raises no LayoutCompleted.
            UpdatingLayout = true;
            Model.EventSink.Pause();

            // Top to bottom so pushes from upper targets happen first.
            var sortedTargetNodes = targetNodes.OrderBy(node => node.GetLayoutRectangle().Top);
            foreach (var node in sortedTargetNodes)
            {
                var moveNodes = new List<ILayoutableNode>();
                moveNodes.Add(node);
                // The full target list is excluded, so targets are never pushed by each other,
                // only other blocks are.
                MoveCollision(moveNodes, targetNodes);
            }

            Model.EventSink.Resume();
            UpdatingLayout = false;
        }

		/// <summary>
		/// Fit node to grid
		/// </summary>
		/// <param name="layoutableNode">Target node</param>
		public void FitToGrid(ILayoutableNode layoutableNode)
		{
            // A null node is ignored.
            if (layoutableNode != null)
            {
                // Remainder of the position within its grid cell; zero means already aligned on
                // that axis.
                float offsetX = layoutableNode.Node.BoundingRectangle.Location.X % LayoutConstants.GridWidth;
                float offsetY = layoutableNode.Node.BoundingRectangle.Location.Y % LayoutConstants.GridHeight;

                float moveX = 0;
                if (0.0f != offsetX)
                {
                    // Snaps to the nearest grid line, with a tie rounding up. Example with a grid
                    // width of 10: x 23 moves -3 to 20, x 27 moves +3 to 30, x 25 moves +5 to 30.
                    moveX = (LayoutConstants.GridWidth / 2.0f) > offsetX ? (-1.0f * offsetX) : (LayoutConstants.GridWidth - offsetX);
                }

                float moveY = 0;
                if (0.0f != offsetY)
                {
                    moveY = (LayoutConstants.GridHeight / 2.0f) > offsetY ? (-1.0f * offsetY) : (LayoutConstants.GridHeight - offsetY);
                }

                // Aligned nodes are left alone, so they do not trigger DoOffset's write-back and
                // notification.
                if ((0.0f != moveX) || (0.0f != moveY))
                {
                    UpdatingLayout = true;
                    Model.EventSink.Pause();

                    DoOffset(layoutableNode, moveX, moveY);

                    Model.EventSink.Resume();
                    UpdatingLayout = false;
                }
            }
		}

		#endregion

		#region protected method
		/// <summary>
		/// Event - Property Changing
		/// </summary>
		/// <param name="evtArgs">Event</param>
		protected virtual void OnPropertyChanging(PropertyChangingEventArgs evtArgs)
        {
        }

        /// <summary>
        /// Event - Property Changed
        /// </summary>
        /// <param name="evtArgs">Event</param>
        protected override void OnPropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            // UpdatingLayout is set during the manager's own moves, so its offsets do not feed
            // back into another collision pass.
            if (!CanLayout())
            {
                return;
            }

            // While suspended, each visible node whose size changed is queued once and handled on
            // the final ResumeCollisionProcess.
            if (this.IsLayoutSuspended)
            {
                if (evtArgs.PropertyName == DiagramPropertyName.LayoutNodeSize)
                {
                    ILayoutableNode layoutNode = evtArgs.NodeAffected as ILayoutableNode;

                    if (layoutNode == null)
                    {
                        return;
                    }

                    if (!this.m_pendingInfo.Contains(layoutNode))
                    {
                        if (layoutNode.Node.Visible)
                        {
                            m_pendingInfo.Add(layoutNode);
                        }
                    }
                }
            }
            else
            {
                // When not suspended, a size change is queued and resolved at once; DoLayout
                // empties the queue afterwards.
                if (evtArgs.PropertyName == DiagramPropertyName.LayoutNodeSize)
                {
                    ILayoutableNode layoutNode = evtArgs.NodeAffected as ILayoutableNode;

                    if (layoutNode == null)
                    {
                        return;
                    }

                    m_pendingInfo.Add(layoutNode);

                    DoLayout();
                }
            }
        }

        /// <summary>
        /// Event - Update Layout
        /// </summary>
        /// <param name="contextInfo">Event</param>
        public override bool UpdateLayout(object contextInfo)
        {
            // Always false, so the base layout pass moves nothing; positions change only through
            // this class's explicit methods.
            return false;
        }
        #endregion protected method

        #region public method

        /// <summary>
        /// Set new ProgramStructureClass.
        /// </summary>
        /// <param name="programStructureNotify">ProgramStructure Object</param>
        public void SetDiagramObject(IProgramStructureNotify programStructureNotify)
        {
            // Replaces the receiver that DoOffset notifies after writing a block's Location.
            this.m_programStructureNotify = programStructureNotify;
        }

        /// <summary>
        /// Automatic layout ProgramStructureBlock
        /// </summary>
        /// <param name="psDatas">ProgramStructure block data</param>
        public void AutoLayoutBlock(List<IProgramStructureData> psDatas, bool keepFilterState = false)
        {
            // Builds the column list for psDatas, turns it into offsets and applies them in one
            // pass.
            CreateAutoLayoutDataList(psDatas, keepFilterState);
            LayoutContext context = new LayoutContext();
            CreateContextForAutoLayout(context);
            DoLayout(context);
            // Added-data tracking is only needed while the column list is being built.
            m_autoLayoutAddedList.Clear();
            // In filter mode the filter list is kept, because UnFilter iterates it to find which
            // blocks to restore.
            if (!Filtering)
            {
                AutoLayoutDataList.Clear();
            }
        }

        /// <summary>
        /// Layout again
        /// </summary>
        public void ReLayout()
        {
            // CreateAutoLayoutDataListFromNode reuses a non-empty active list; otherwise it
            // rebuilds columns from the root nodes in their current top-to-bottom order.
            CreateAutoLayoutDataListFromNode();
            LayoutContext context = new LayoutContext();
            CreateContextForAutoLayout(context);
            DoLayout(context);
            AutoLayoutDataList.Clear();
        }

        /// <summary>
        /// Filtering
        /// </summary>
        public void Filter(List<ILayoutableNode> visibleNodes)
        {
            // Filtering is cleared so the full list is the one built from the diagram's roots,
            // then set again so the following layout fills the filter list instead.
            Filtering = false;
            CreateAutoLayoutDataListFromNode();
            Filtering = true;
            this.m_visibleDataListForFilter.Clear();
            // Records the data behind each visible node; every node passed in is expected to be an
            // IProgramStructureDataAccessor.
            foreach (var node in visibleNodes)
            {
                var accessor = node as IProgramStructureDataAccessor;
                this.m_visibleDataListForFilter.Add(accessor.ProgramStructureData);
            }
            var layoutDatas = new List<IProgramStructureData>();
            // Only column-0 entries that are still visible become roots of the filtered layout.
            foreach (var autoLayoutData in m_autoLayoutDataList)
            {
                if (autoLayoutData.Col == 0)
                {
                    if (this.m_visibleDataListForFilter.Contains(autoLayoutData.PsData))
                    {
                        layoutDatas.Add(autoLayoutData.PsData);
                    }
                }
            }
            // keepFilterState keeps filter mode on, so destinations outside the visible set are
            // skipped and DoOffset leaves each data's Location at its pre-filter value.
            this.AutoLayoutBlock(layoutDatas, true);
            // The visible set and full list are only needed while choosing the roots.
            this.m_visibleDataListForFilter.Clear();
            m_autoLayoutDataList.Clear();
        }

        /// <summary>
        /// Cancel filtering
        /// </summary>
        public void UnFilter()
        {
            // Without an active filter there are no saved positions to restore.
            if (!Filtering)
            {
                return;
            }

            var finalDatas = new Dictionary<IProgramStructureData, ILayoutableNode>();

            // Finds, by reference, the visible node of each block laid out under the filter; keys
            // stay unique because the column list adds each data once.
            foreach (AutoLayoutData autoLayoutData in AutoLayoutDataList)
            {
                ILayoutableNode affectedNode = Model.Nodes.OfType<ILayoutableNode>().FirstOrDefault(
                    n => n.Node.Visible &&
                         ReferenceEquals(autoLayoutData.PsData, n.GetProgramStructureBlockData()));
                finalDatas.Add(autoLayoutData.PsData, affectedNode);
            }

            UpdatingLayout = true;
            Model.EventSink.Pause();
            foreach (var finalData in finalDatas)
            {
                float offsetX = 0f;
                float offsetY = 0f;
                // The block-data view supplies the Location saved before filtering, since DoOffset
                // does not update it while Filtering is set.
                IProgramStructureBlockData data = finalData.Key as IProgramStructureBlockData;
                // Offset from the current position back to the saved one. Example: saved (200,80),
                // current (50,30) gives (150,50).
                offsetX = (float)Math.Round(data.Location.X - finalData.Value.GetLayoutRectangle().X);
                offsetY = (float)Math.Round(data.Location.Y - finalData.Value.GetLayoutRectangle().Y);
                DoOffset(finalData.Value, offsetX, offsetY);
				FitToGrid(finalData.Value);
            }

            // Filter mode ends only after the restore, so the restore itself does not overwrite
            // Location, while the pushes below are written back and notified.
            AutoLayoutDataList.Clear();
            Filtering = false;

			var tmpNodes = new List<ILayoutableNode>();
			// Top to bottom, each restored block pushes any block it now overlaps; only the block
			// itself is excluded.
			foreach (var finalsData in finalDatas.OrderBy(info => info.Value.GetLayoutRectangle().Top))
			{
				tmpNodes.Add(finalsData.Value);
				MoveCollision(tmpNodes, tmpNodes);
				tmpNodes.Clear();
			}

			Model.EventSink.Resume();
            UpdatingLayout = false;
            // The event lists the restored blocks.
            OnLayoutCompleted(new LayoutCompletedEventArgs(finalDatas.Values.ToList()));
        }

        /// <summary>
        /// Automatic layout ProgramStructureBlock and set location.
        /// </summary>
        /// <param name="psDatas">ProgramStructure block data</param>
        /// <param name="location">Set location</param>
        public void AutoLayoutBlockSpecifyLocation(List<IProgramStructureData> psDatas, PointF location)
        {
            // Leaves filter mode first so the full list is active and moves are written back to
            // the data.
            this.UnFilter();
            this.AutoLayoutDataList.Clear();
            this.m_autoLayoutAddedList.Clear();
            // Columns are computed here from index tables rather than through
            // AddAutoLayoutDstData.
            this.m_currentCol = 0;

            // Prepare
            var srcPsDatasTbl = new List<int>[psDatas.Count];
            // maxPsDataLevel[i] is the column of psDatas[i], and srcPsDatasTbl[i] collects the
            // indices of its destinations inside psDatas.
            var maxPsDataLevel = new int[psDatas.Count];
            for (int i = 0; i < maxPsDataLevel.Length; ++i)
            {
                maxPsDataLevel[i] = this.m_currentCol;
                srcPsDatasTbl[i] = new List<int>();
            }

            // BuildUp PsData relation tables
            for (int i = 0; i < psDatas.Count; ++i)
            {
                foreach (var dstData in psDatas[i].DstDatas)
                {
                    int indexInPsDatAs = psDatas.FindIndex(p => p == dstData.Item1);
                    // Destinations that are not part of psDatas are ignored.
                    if (indexInPsDatAs != -1 && indexInPsDatAs < maxPsDataLevel.Length)
                    {
                        // A destination is pushed one column right of its source; columns only
                        // ever increase.
                        if (maxPsDataLevel[indexInPsDatAs] <= maxPsDataLevel[i])
                        {
                            maxPsDataLevel[indexInPsDatAs] = (maxPsDataLevel[i]) + 1;
                        }
                        srcPsDatasTbl[i].Add(indexInPsDatAs);
                        // The destination's already recorded destinations are pushed one step
                        // further. Example with order [B, C, A] and A→B→C: B puts C at 1, then A
                        // puts B at 1 and this loop moves C to 2.
                        foreach (var node in srcPsDatasTbl[indexInPsDatAs])
                        {
                            if (maxPsDataLevel[node] <= maxPsDataLevel[indexInPsDatAs])
                            {
                                maxPsDataLevel[node] = (maxPsDataLevel[indexInPsDatAs]) + 1;
                            }
                        }
                    }
                }
            }

            // Default arrangment table
            for (int i = 0; i < psDatas.Count; ++i)
            {
                // Pairs each data with its computed column, in psDatas order, which is also the
                // stacking order within a column.
                this.AutoLayoutDataList.Add(new AutoLayoutData(psDatas[i], maxPsDataLevel[i]));
            }

            // Determine coordinates
            LayoutContext context = new LayoutContext();
            // Stacking starts at location.Y and only the nodes of psDatas are placed.
            CreateContextForAutoLayout(context, location.Y, psDatas);
            DoLayout(context);
            this.AutoLayoutDataList.Clear();
            this.m_autoLayoutAddedList.Clear();
        }

        #endregion public method


        #region private property

        /// <summary>
        /// Filtered layouts read and write a separate list, leaving the full list intact.
        /// </summary>
        private List<AutoLayoutData> AutoLayoutDataList
        {
            get
            {
                return Filtering ? m_autoLayoutDataListForFilter : m_autoLayoutDataList;
            }
        }

        private bool Filtering { get; set; }

        /// <summary>
        /// True while at least one SuspendCollisionProcess is unmatched.
        /// </summary>
        private bool IsLayoutSuspended
        {
            get { return (m_layoutSuspendCount > 0); }
        }

        /// <summary>
        /// Check whether layout can be performed
        /// </summary>
        /// <returns></returns>
        private bool CanLayout()
        {
            // Reacts to size changes only when auto layout is on and no layout pass of this class
            // is running.
            return (AutoLayout && !UpdatingLayout);
        }


        #endregion private property

        #region private method
        /// <summary>
        /// ProgramStructure block date list
        /// </summary>
        /// <param name="psDatas">ProgramStructure block data</param>
        /// <param name="keepFilterState"> whether to keep Filtering</param>
        private void CreateAutoLayoutDataList(List<IProgramStructureData> psDatas, bool keepFilterState = false)
        {
            // Unless asked to keep it, filter mode is left: the filter list is emptied and the
            // full list becomes active.
            if (!keepFilterState && Filtering)
            {
                AutoLayoutDataList.Clear();
                Filtering = false;
            }
            // Clears whichever list is now active, so each call rebuilds from scratch.
            AutoLayoutDataList.Clear();
            m_autoLayoutAddedList.Clear();
            m_currentCol = 0;
            var referenceSourceDatas = new List<IProgramStructureData>();

            // Each input data is a root at column 0; one already reached as another root's
            // destination is skipped and keeps its deeper column.
            foreach (var psData in psDatas)
            {
                if (m_autoLayoutAddedList.Contains(psData))
                {
                    continue;
                }

                AutoLayoutDataList.Add(new AutoLayoutData(psData, m_currentCol));
                m_autoLayoutAddedList.Add(psData);
                // referenceSourceDatas holds the current path from the root, used to detect
                // cycles.
                if (psData.DstDatas.Any())
                {
                    referenceSourceDatas.Add(psData);

                    foreach (var dstData in psData.DstDatas)
                    {
                        // In filter mode only visible destinations are followed.
                        if (Filtering && !m_visibleDataListForFilter.Contains(dstData.Item1))
                        {
                            continue;
                        }

                        // The recursion counter restarts for each destination of a root, so the
                        // 1500 cap applies per top-level branch.
                        int callCnt = 0;
                        if (!AddAutoLayoutDstData(dstData.Item1, ref referenceSourceDatas, ref callCnt))
                        {
                            // A false result comes from the call cap or from a data that could not
                            // be found, and aborts the whole build with an exception.
                            throw new ArgumentException("Detected an infinite loop with a circular reference.");
                        }
                    }
                    referenceSourceDatas.Clear();
                }
                // Each root starts again from column 0.
                m_currentCol = 0;
            }
        }

        /// <summary>
        /// Create a list of ProgramStructure block from node
        /// </summary>
        private void CreateAutoLayoutDataListFromNode()
        {
            // A non-empty active list is reused as it is.
            if (AutoLayoutDataList.Any())
            {
                return;
            }

            // Roots are nodes with no entering edges, listed from top to bottom, which sets their
            // stacking order in column 0.
            var sortedNodes = Model.Nodes.OfType<ILayoutableNode>().Where(node => !node.ExistsEdgesEntering).OrderBy(lNode => lNode.GetLayoutRectangle().Y);

            List<IProgramStructureData> psDatas = new List<IProgramStructureData>();
            foreach (var node in sortedNodes)
            {
                // Every layoutable node is expected to be an IProgramStructureDataAccessor.
                var accessor = node as IProgramStructureDataAccessor;
                psDatas.Add(accessor.ProgramStructureData);
            }

            CreateAutoLayoutDataList(psDatas);
        }

        /// <summary>
        /// Add a ProgramStructure block to AutoLayoutData.
        /// </summary>
        /// <param name="psDstData">ProgramStructure block data</param>
        /// <param name="referenceSourceDatas">Reference source history</param>
        /// <param name="callCnt">Call count</param>
        /// <returns>true:There is no infinite loop false:There is an infinite loop</returns>
        private bool AddAutoLayoutDstData(IProgramStructureData psDstData, ref List<IProgramStructureData> referenceSourceDatas, ref int callCnt)
        {
            // A data already on the current path is a cycle edge and is simply not followed; more
            // than 1500 recursive calls returns false.
            if (referenceSourceDatas.Contains(psDstData) || 1500 < callCnt)
            {
                // Detection of infinite loop
                if (1500 < callCnt)
                {
                    return false;
                }
                else
                {
                    // Undoes the increment the caller made before this call, so skipped cycle
                    // edges do not count toward the cap.
                    --callCnt;  // Cancel increment
                    return true;
                }
            }
            // A data placed earlier keeps its column when it is already right of the current
            // source; otherwise it and its descendants are pushed to one column past the source.
            if (this.m_autoLayoutAddedList.Contains(psDstData))
            {
                // Example: root R1→X puts X at 1; later R2→Y→X reaches X from Y at column 1, so X
                // moves to 2.
                var dataStored = AutoLayoutDataList.FirstOrDefault(node => node.PsData == psDstData);
                if (dataStored == null)
                {
                    return false;
                }
                if (this.m_currentCol < dataStored.Col)
                {
                    return true;
                }
                var refSrcDatas = new List<IProgramStructureData>();
                int callCntForAdjust = 0;
                if (!AdjustAutoLayouDatatList(psDstData, this.m_currentCol + 1, ref refSrcDatas, ref callCntForAdjust))
                {
                    return false;
                }
            }
            else
            {
                // A new data goes one column right of its source; m_currentCol follows the
                // recursion depth.
                ++m_currentCol;
                AutoLayoutDataList.Add(new AutoLayoutData(psDstData, m_currentCol));
                m_autoLayoutAddedList.Add(psDstData);
                if (psDstData.DstDatas.Any())
                {
                    referenceSourceDatas.Add(psDstData);
                    foreach (var dstData in psDstData.DstDatas)
                    {
                        if (Filtering && !m_visibleDataListForFilter.Contains(dstData.Item1))
                        {
                            continue;
                        }
                        ++callCnt;
                        if (!AddAutoLayoutDstData(dstData.Item1, ref referenceSourceDatas, ref callCnt))
                        {
                            return false;
                        }
                    }
                    // Leaving this data's subtree removes it from the path, so a later branch may
                    // reach it without a false cycle.
                    referenceSourceDatas.Remove(psDstData);
                }
                // Restores the source's column on unwind, so siblings get the same column.
                --m_currentCol;
            }

            return true;
        }

        /// <summary>
        /// Update AutoLayoutDatatList
        /// </summary>
        /// <param name="psData">Target data</param>
        /// <param name="col">New position</param>
        /// <param name="referenceSourceDatas">Reference source history</param>
        /// <returns>true:there is no infinite loop. false:infinite loop exists.</returns>
        private bool AdjustAutoLayouDatatList(IProgramStructureData psData, int col, ref List<IProgramStructureData> referenceSourceDatas, ref int callCnt)
        {
            // Same cycle and call-cap guard as AddAutoLayoutDstData.
            if (referenceSourceDatas.Contains(psData) || 1500 < callCnt)
            {
                // Detection of infinite loop
                if (1500 < callCnt)
                {
                    return false;
                }
                else
                {
                    --callCnt;  // Cancel increment
                    return true;
                }
            }

            // Destinations are moved first, so every destination ends at least one column right of
            // col before this data's own column is set.
            if (psData.DstDatas.Any())
            {
                referenceSourceDatas.Add(psData);
                foreach (var dstPsData in psData.DstDatas)
                {
                    if (Filtering && !m_visibleDataListForFilter.Contains(dstPsData.Item1))
                    {
                        continue;
                    }
                    // A followed destination missing from the active list returns false.
                    var dataDst = AutoLayoutDataList.FirstOrDefault(data => data.PsData == dstPsData.Item1);
                    if (dataDst == null)
                    {
                        return false;
                    }
                    // Only destinations not already right of col are pushed, so columns never
                    // decrease.
                    if (col >= dataDst.Col)
                    {
                        ++callCnt;
                        if (!AdjustAutoLayouDatatList(dstPsData.Item1, col + 1, ref referenceSourceDatas, ref callCnt))
                        {
                            return false;
                        }
                    }
                }
                referenceSourceDatas.Remove(psData);
            }

            var dataStored = AutoLayoutDataList.FirstOrDefault(data => data.PsData == psData);
            if (dataStored == null)
            {
                return false;
            }

            // col is always greater than the stored column here, given the checks made before each
            // call.
            dataStored.Col = col;

            return true;
        }

        /// <summary>
        /// Create a context by automatic layout.
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="startLocationY">Location where layout positioning starts. If it is 0, position starts at a position of one block.</param>
        /// <param name="layoutDatas">Target block data</param>
        private void CreateContextForAutoLayout(LayoutContext context, float startLocationY = 0f, List<IProgramStructureData> layoutDatas = null)
        {
            // With no data, AffectedNodes stays unset and DoLayout(context) applies nothing.
            if (!AutoLayoutDataList.Any())
            {
                return;
            }

            var pstructNodes = new Dictionary<IProgramStructureData, ILayoutableNode>();
            // Without a data list, every visible node is mapped by its data; a data shared by two
            // visible nodes would make Add throw.
            if (layoutDatas == null)
            {
                foreach (var n in Model.Nodes.OfType<ILayoutableNode>().Where(node => node.Node.Visible))
                {
                    var accessor = n as IProgramStructureDataAccessor;
                    pstructNodes.Add(accessor.ProgramStructureData, n);
                }
            }
            else
            {
                // With a data list, only its visible nodes are placed, matched by reference to
                // their block data.
                foreach (var data in layoutDatas)
                {
                    ILayoutableNode node = Model.Nodes.OfType<ILayoutableNode>().FirstOrDefault(
                        n => n.Node.Visible &&
                             ReferenceEquals(data, n.GetProgramStructureBlockData()));

                    if (node != null)
                    {
                        pstructNodes.Add(data, node);
                    }
                }
            }
            // One running top per column, sized for the highest column present.
            float[] gridsTop = new float[AutoLayoutDataList.Max(data => data.Col) + 1];

            for (int i = 0; i < gridsTop.Length; ++i)
            {
                // A start of 0 means none was given, so stacking begins one grid height down.
                if (0f != startLocationY)
                {
                    gridsTop[i] = startLocationY;
                }
                else
                {
                    gridsTop[i] = LayoutConstants.GridHeight;
                }
            }
            var offsets = new Dictionary<ILayoutableNode, Tuple<float, float>>();
            foreach (var data in AutoLayoutDataList)
            {
                ILayoutableNode node = null;
                // Data without a visible node in the map is left unplaced.
                if (!pstructNodes.TryGetValue(data.PsData, out node))
                {
                    continue;   /* Belonga to another ProgramStructure. */
                }

                float dx = 0;
                float dy = 0;

                {
                    // x = GridWidth + Col × (this node's width + HorizonalBlockInterval). Example
                    // with a grid width of 10, width 100, interval 40, column 2: 10 + 200 + 80 =
                    // 290.
                    float colWidth = node.GetLayoutRectangle().Width * data.Col;
                    float colHorzInterval = LayoutConstants.HorizonalBlockInterval * data.Col;
                    dx = LayoutConstants.GridWidth + colWidth + colHorzInterval;

                    // DoOffset adds offsets to the current position, so the target becomes
                    // relative by subtracting the current X.
                    if (!LayoutHelper.Equals(0f, node.GetLayoutRectangle().X))
                    {
                        // Adjust coordinates
                        dx -= node.GetLayoutRectangle().X;
                    }

                    // The block goes at its column's running top.
                    dy = gridsTop[data.Col];
                    // Placing data until calculation by height and position is completed.
                    {
                        // The column top advances by the height rounded up to whole cells plus one
                        // spare cell. Example with a grid height of 10: height 35 gives 40 + 10,
                        // so the next block starts 50 lower.
                        gridsTop[data.Col] += (int)Math.Ceiling(node.GetLayoutRectangle().Height / LayoutConstants.GridHeight) * LayoutConstants.GridHeight;
                        gridsTop[data.Col] += LayoutConstants.GridHeight; /* It also considers space for block. */

                        if (!LayoutHelper.Equals(0f, node.GetLayoutRectangle().Y))
                        {
                            // Adjust coordinates
                            dy -= node.GetLayoutRectangle().Y;
                        }

                        offsets.Add(node, Tuple.Create(dx, dy));
                    }
                }
            }

            // Replaces any offsets already in the context.
            context.AffectedNodes = offsets;
        }

        /// <summary>
        /// Determine if the block and other blocks collide
        /// </summary>
        /// <param name="collidingRect">The rectangle of the collision judgment target</param>
        /// <param name="notTargetBlocks">List not target for collision determination</param>
        /// <param name="collidingBlock">List of blocks in which a collision occurs when a collision is determined</param>
        /// <returns>true:A collision occurs false:No collision will occur</returns>
        private bool IsCollidingBlock(RectangleF collidingRect, List<ILayoutableNode> notTargetBlocks, out List<ILayoutableNode> collidingBlock)
        {
            // Hits are visible blocks that intersect the rectangle and are not in the exclusion
            // list.
            collidingBlock = Model.Nodes.OfType<ILayoutableNode>().Where(
               node => node.Node.Visible &&
               collidingRect.IntersectsWith(node.GetLayoutRectangle()) &&
               !notTargetBlocks.Contains(node)
              ).ToList();
            return collidingBlock.Any();
        }

        /// <summary>
        /// Determine if the block passed the first argument collides with the blocks in the second argument
        /// </summary>
        /// <param name="collidingRect">The rectangle of the collision judgment target</param>
        /// <param name="targetBlocks">Target block list</param>
        /// <param name="notcollidingLocationY">If there is a collision, the Y coordinate where there is no collision.</param>
        /// <returns>true:A collision occurs false:No collision will occur</returns>
        private bool IscollidingBlock(RectangleF collidingRect, List<ILayoutableNode> targetBlocks, out float notcollidingLocationY)
        {
            // targetBlocks is the set already moved in the current MoveCollision; 0 is returned
            // when no collision is found.
            notcollidingLocationY = 0;

            // With nothing moved yet, there is nothing to collide with.
            if ((null == targetBlocks) || !targetBlocks.Any())
            {
                return false;
            }

            //There is a possibility that it will collide with other blocks newly by a new position move.
            RectangleF rect = collidingRect;
            // At most Count passes: each pass slides the rectangle's top to the lowest bottom
            // among the overlapping blocks and tests again.
            for (int i = 0; i < targetBlocks.Count; ++i)
            {
                IEnumerable<ILayoutableNode> collidingBlock = targetBlocks.Where(
                node => node.Node.Visible &&
                rect.IntersectsWith(node.GetLayoutRectangle())
              );
                if (!collidingBlock.Any())
                {
                    // A clear first pass means no collision; a clear later pass returns true with
                    // notcollidingLocationY set to the bottom that was cleared.
                    if (0 != i)
                    {
                        // News collision that I have not confirmed appeared.
                        return true;
                    }
                    // ## Never collide all the times ## 
                    return false;
                }
                // The rectangle's top goes to the lowest bottom among the current hits for the
                // next pass.
                notcollidingLocationY = collidingBlock.Max(node => node.GetLayoutRectangle().Bottom);
                rect.Y = notcollidingLocationY;
            }

            // Still overlapping after all passes, the last bottom is reported.
            return true;
        }

        /// <summary>
        /// Get a list of blocks that collide
        /// </summary>
        /// <param name="targetBlocks">Target block list</param>
        /// <param name="notTargetBlocks">List not target for collision determination</param>
        /// <returns>List of blocks that cause collision(Value is coordinates of bottom)</returns>
        private Dictionary<ILayoutableNode, float> GetCollidingBlocks(List<ILayoutableNode> targetBlocks, List<ILayoutableNode> notTargetBlocks)
        {
            // Maps each overlapped visible block to the largest Bottom among the target blocks it
            // overlaps, which is the line it must clear.
            Dictionary<ILayoutableNode, float> collidingBlocks = new Dictionary<ILayoutableNode, float>();
            foreach (var block in targetBlocks)
            {
                // Extend an invariant area in order to secure a space between blocks
                RectangleF collidingRectangle = block.GetLayoutRectangle();
                // Same one-cell padding and height rounding as in MoveNotCollisionBlocks.
                collidingRectangle.X = (float)Math.Round(collidingRectangle.X - LayoutConstants.GridWidth);
                collidingRectangle.Y = (float)Math.Round(collidingRectangle.Y - LayoutConstants.GridHeight);
                collidingRectangle.Width += LayoutConstants.GridWidth * 2;
                collidingRectangle.Height += LayoutConstants.GridHeight * 2;
                collidingRectangle.Height += (LayoutConstants.GridHeight - (collidingRectangle.Height % LayoutConstants.GridHeight));
                
                foreach (var collidingNode in Model.Nodes.OfType<ILayoutableNode>().Where(
                    node => node.Node.Visible &&
                            collidingRectangle.IntersectsWith(node.GetLayoutRectangle()) &&
                            !notTargetBlocks.Contains(node)).ToList())  //ToList use for Operation avoidance when put by while loop.
                {
                    // Example: a block overlapped by targets with bottoms 120 and 150 ends up with
                    // 150.
                    if (!collidingBlocks.ContainsKey(collidingNode))
                    {
                        collidingBlocks.Add(collidingNode, block.GetLayoutRectangle().Bottom);
                    }
                    else
                    {
                        float notcollidingLocationY = 0;
                        if (collidingBlocks.TryGetValue(collidingNode, out notcollidingLocationY))
                        {
                            if (notcollidingLocationY < block.GetLayoutRectangle().Bottom)
                            {
                                collidingBlocks[collidingNode] = block.GetLayoutRectangle().Bottom;
                            }
                        }
                    }
                }
            }

            return collidingBlocks;
        }

        /// <summary>
        /// Move the collided block
        /// </summary>
        /// <param name="targetNodes">Target blocks</param>
        /// <param name="notTargetNodes">List not target for collision determination</param>
        private void MoveCollision(List<ILayoutableNode> targetNodes, List<ILayoutableNode> notTargetNodes)
        {
            // List not to be determined as collision target
            List<ILayoutableNode> notCollidingTargetBlocks = notTargetNodes.ToList();
            // List to ensure that additional collisions do not occur due to movement by collision determination
            List<ILayoutableNode> notCollidingExceptionBlocks = new List<ILayoutableNode>();

            // Get blocks that collide with target block
            var collidingBlocks = GetCollidingBlocks(targetNodes, notCollidingTargetBlocks);

            // Each block pushed is added to the exclusion list, so it is pushed at most once per
            // call and the loop ends once a round finds no new overlaps.
            while (collidingBlocks.Any())
            {
                // Top to bottom, so upper blocks are placed first and the destination check for
                // lower ones can see them.
                foreach (var collidingBlock in collidingBlocks.OrderBy(no => no.Key.GetLayoutRectangle().Top))
                {
                    // Calculate the block movement amount so that the block collision is resolved
                    float moveY = 0;
                    // Distance the block's top must travel to clear the bottom it overlaps.
                    float CalcmoveY = collidingBlock.Value - collidingBlock.Key.GetLayoutRectangle().Top;
                    // A block already below that bottom but inside the padding moves down one
                    // cell.
                    if (0 >= CalcmoveY)
                    {
                        // In case of exceeding
                        moveY = LayoutConstants.GridHeight;
                    }
                    else
                    {
                        // Rounded up to whole cells plus one spare cell. Example with a grid
                        // height of 10: bottom 150, top 128 gives 22, then 30, then 40.
                        moveY = (int)Math.Ceiling(CalcmoveY / LayoutConstants.GridHeight) * LayoutConstants.GridHeight;
                        moveY += LayoutConstants.GridHeight;    /* Movement amount considering space */
                    }

                    // Calculate the rectangle on the movement destination assuming that the block moves
                    RectangleF collidingRectangle = collidingBlock.Key.GetLayoutRectangle();
                    // Padded rectangle of where the block would land, used to check against blocks
                    // already pushed in this call.
                    collidingRectangle.Y += moveY;
                    // Extend an invariant area in order to secure a space between blocks
                    collidingRectangle.X = (float)Math.Round(collidingRectangle.X - LayoutConstants.GridWidth);
                    collidingRectangle.Y = (float)Math.Round(collidingRectangle.Y - LayoutConstants.GridHeight);
                    collidingRectangle.Width += LayoutConstants.GridWidth * 2;
                    collidingRectangle.Height += LayoutConstants.GridHeight * 2;
                    collidingRectangle.Height += (LayoutConstants.GridHeight - (collidingRectangle.Height % LayoutConstants.GridHeight));

                    float notcollidingY = 0;

                    // Check whether collision occurs on the movement destination when moving.
                    if (IscollidingBlock(collidingRectangle, notCollidingExceptionBlocks, out notcollidingY))
                    {
                        // Recalculation of movement amount when colliding on moving destination
                        moveY = 0;
                        // On a hit, the distance is recomputed from the bottom that
                        // IscollidingBlock cleared, so the block lands below the pushed blocks.
                        CalcmoveY = notcollidingY - collidingBlock.Key.GetLayoutRectangle().Top;
                        if (0 >= CalcmoveY)
                        {
                            // In case of exceeding
                            moveY = LayoutConstants.GridHeight;
                        }
                        else
                        {
                            moveY = (int)Math.Ceiling(CalcmoveY / LayoutConstants.GridHeight) * LayoutConstants.GridHeight;
                            moveY += LayoutConstants.GridHeight;    /* Movement amount considering space */
                        }
                        DoOffset(collidingBlock.Key, 0, moveY);
                    }
                    else
                    {
                        // Move
                        DoOffset(collidingBlock.Key, 0, moveY);
                    }
                    // Snaps the pushed block onto the grid.
                    FitToGrid(collidingBlock.Key);

                    // The block that has been moved by collision judgment is excluded from the collision judgment from then on.
                    notCollidingExceptionBlocks.Add(collidingBlock.Key);
                    notCollidingTargetBlocks.Add(collidingBlock.Key);
                }

                // Acquire block that collides with block that collides again
                collidingBlocks = GetCollidingBlocks(collidingBlocks.Keys.ToList(), notCollidingTargetBlocks);
            }
        }

        /// <summary>
        /// Automatic layout
        /// </summary>
        private void DoLayout()
        {
            // With nothing queued, no pass runs and no event is raised.
            if (!m_pendingInfo.Any())
            {
                return;
            }

            // Deduplicates the queued nodes for the event.
            HashSet<ILayoutableNode> affectedNodes = new HashSet<ILayoutableNode>();
            foreach (ILayoutableNode node in m_pendingInfo)
            {
                affectedNodes.Add(node);
            }

            this.UpdatingLayout = true;
            Model.EventSink.Pause();

            List<ILayoutableNode> movedNodes = new List<ILayoutableNode>();
            // Top to bottom, each queued node pushes the blocks it overlaps, excluding only
            // itself.
            foreach (var pendingInfo in m_pendingInfo.OrderBy(node => node.GetLayoutRectangle().Top))
            {
                movedNodes.Add(pendingInfo);
                MoveCollision(movedNodes, movedNodes);
                movedNodes.Clear();
            }

            Model.EventSink.Resume();

            UpdatingLayout = false;

            // The event lists the queued nodes, not the blocks they displaced.
            OnLayoutCompleted(new LayoutCompletedEventArgs(affectedNodes));

            // The queue is emptied only after handlers have run.
            m_pendingInfo.Clear();
        }


        /// <summary>
        /// Arrangement of blocks by context
        /// </summary>
        /// <param name="context">Context</param>
        private void DoLayout(LayoutContext context)
        {
            UpdatingLayout = true;
            Model.EventSink.Pause();
            // Each offset is relative to the node's current position.
            foreach (var item in context.AffectedNodes)
            {
                DoOffset(item.Key, item.Value.Item1, item.Value.Item2);
            }
            Model.EventSink.Resume();
            UpdatingLayout = false;

            // AffectedNodes is emptied after the event so the context cannot be applied twice.
            OnLayoutCompleted(new LayoutCompletedEventArgs(context.AffectedNodes.Keys));
            context.AffectedNodes.Clear();
        }

        /// <summary>
        /// Move block
        /// </summary>
        /// <param name="node">Move target block</param>
        /// <param name="offsetValueX">X direction movement amount</param>
        /// <param name="offsetValueY">Y direction movement amount</param>
        private void DoOffset(ILayoutableNode node, float offsetValueX, float offsetValueY)
        {
            // Works on the pin point in the model's measurement units.
            PointF[] points = new PointF[1];
            IUnitIndependent ud = node.Node;
            points[0] = ud.GetPinPoint(Model.MeasurementUnits);
            // The point is taken into the space of the node's parent transformations, offset
            // there, then mapped back, so offsets hold for nested nodes; the using block disposes
            // the Matrix.
            using (Matrix matrix = HandlesHitTesting.GetParentsTransformations(node.Node, false))
            {
                matrix.TransformPoints(points);

                points[0].X += offsetValueX;
                points[0].Y += offsetValueY;

                matrix.Invert();
                matrix.TransformPoints(points);
                ud.SetPinPoint(points[0], Model.MeasurementUnits);
            }

            // Outside filter mode the new location is stored in the block data and the receiver is
            // notified once per moved node; during filtering the data keeps its pre-filter
            // Location for UnFilter.
            if (!this.Filtering)
            {
                node.GetProgramStructureBlockData().Location = node.Node.BoundingRectangle.Location;
                m_programStructureNotify.OnNotifyProgramStructureDataChanged(ProgramStructureDataEditType.Location, null);
            }
        }

        #endregion private method

        /// <summary>
        /// Event - Layout Completed
        /// </summary>
        public event EventHandler<LayoutCompletedEventArgs> LayoutCompleted;

        /// <summary>
        /// Event - Layout Completed
        /// </summary>
        /// <param name="evtArgs">Event</param>
        protected virtual void OnLayoutCompleted(LayoutCompletedEventArgs evtArgs)
        {
            // Without subscribers the event is simply not raised.
            if (this.LayoutCompleted != null)
            {
                this.LayoutCompleted(this, evtArgs);
            }
        }
    }
}
