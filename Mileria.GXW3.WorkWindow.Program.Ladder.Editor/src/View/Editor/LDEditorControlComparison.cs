/*
 * Shows one side of a ladder program comparison in a Syncfusion grid built on the ladder editor
 * control. IntializeEditor creates a table of view cells keyed by cache position,
 * CreateComparisonData or SetViewCell fill it, and SetAddRow inserts blank rows by shifting the
 * map from cache positions to displayed positions. Each grid query turns a displayed position back
 * through m_NewPosToOldPos, and positions without an entry draw as blank rows. CreatePos and
 * SetDifference tie step numbers and colours to displayed positions, CurrentCellMoved finds the
 * neighbouring steps for NextMove and PrevMove, and folding and matching blocks hide rows by
 * giving them zero height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang;
using static Mileria.GXW3.Domain.Managed.Lang.Id;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{

    /// <summary>
    /// Editor control for the comparison view. Many editing hooks of the base control are
    /// overridden to do nothing or to return fixed values, model open and close go to
    /// ModelManagerComparison, and the grid callbacks read cells from a local cache instead of the
    /// view model.
    /// </summary>
    public class LDEditorControlComparison : LDEditorControl
    {
        /// <summary>
        /// Set on the first Dispose(bool) call; later calls skip releasing the owned objects but
        /// still reach base.Dispose.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Grid shown by this control, assigned only in _CreateInstance_LDEditorGridControl. Many
        /// methods read it without a null check, so they assume that factory has run.
        /// </summary>
        public LDEditorGridControlComparison m_ldEditorGridControlComparison;

        /// <summary>
        /// Created by _CreateInstance_LDEditorGridStaticCellRenderer and kept so Dispose can
        /// release it.
        /// </summary>
        private LDEditorGridStaticCellModelComparison m_LDEditorGridStaticCellModelComparison;

        /// <summary>
        /// Created by _CreateInstance_LDEditorGridModel; Dispose releases it and SetDifference
        /// hands the colour map to it.
        /// </summary>
        private LDEditorGridModelComparison m_LDEditorGridModelComparison;

        /// <summary>
        /// Row count reported to the grid by OnQueryRowCount: the model's row count plus every
        /// blank row added by AdjustmentViewCellDictionary.
        /// </summary>
        private int m_iRowCount;

        /// <summary>
        /// Column count reported to the grid; CreateViewCellCache and SetDifference also use it as
        /// the last column index, inclusive.
        /// </summary>
        private int m_iColCount;

        /// <summary>
        /// Cache of view cells. Columns col and row form the primary key and ViewCell holds the
        /// cell, so GetViewCellComparison is a key search instead of a call into the view model.
        /// Only non-null cells are stored.
        /// </summary>
        private DataTable m_dtViewCell;

        /// <summary>
        /// Last cell handled by CurrentCellMoved, in displayed coordinates; moving to it again is
        /// ignored.
        /// </summary>
        public GridPos m_CurrentPos = null;

        /// <summary>
        /// True while MoveTo positions the grid, so OnTopRowChanged and OnLeftColChanged don't
        /// raise ScrollingEventHandler for that move.
        /// </summary>
        public bool m_ScrolledEvent = false;

        /// <summary>
        /// End block of the model, read in IntializeEditor only when the view model is a
        /// LadderViewModelComparison; GetBlockType compares circuit blocks against it.
        /// </summary>
        private Id m_EndBlockId;

        /// <summary>
        /// Set at the end of IntializeEditor; FinalizeEditor uses it to choose between
        /// base.FinalizeEditor and base.FinalizeControl.
        /// </summary>
        private bool m_IntializeFlag = false;

        /// <summary>
        /// Destructor
        /// </summary>
        ~LDEditorControlComparison()
        {
            // Finalizer path: false skips the release of the owned grid objects, so only the flag
            // change and the base cleanup run.
            this.Dispose(false);
        }

        /// <summary>
        /// Disposes of all resources used by this object
        /// </summary>
        public new void Dispose()
        {
            // Declared with new, so it hides the base method: a caller holding a base-typed
            // reference reaches the base Dispose, not this one.
            this.Dispose(true);
            // Without this the finalizer would later run Dispose(false) on an object already
            // released.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of all resources used by this object
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Owned objects are released at most once; the flag is set after this block on every
            // path.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Released in order grid control, static cell model, grid model, cell table;
                    // each field is nulled so a repeated call finds nothing left to release.
                    if (null != m_ldEditorGridControlComparison)
                    {
                        m_ldEditorGridControlComparison.Dispose();
                        m_ldEditorGridControlComparison = null;
                    }

                    if (null != m_LDEditorGridStaticCellModelComparison)
                    {
                        m_LDEditorGridStaticCellModelComparison.Dispose();
                        m_LDEditorGridStaticCellModelComparison = null;
                    }

                    if (null != m_LDEditorGridModelComparison)
                    {
                        m_LDEditorGridModelComparison.Dispose();
                        m_LDEditorGridModelComparison = null;
                    }

                    if (null != m_dtViewCell)
                    {
                        // Rows are cleared before the table is disposed, dropping its references
                        // to the cached view cells.
                        m_dtViewCell.Clear();
                        m_dtViewCell.Dispose();
                        m_dtViewCell = null;
                    }
                }
            }
            m_bDisposed = true;
            // Runs on every call, including repeated ones.
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Blank-row insertions from SetAddRow: the key is the cache row before which blank rows
        /// go, the value how many. Being sorted, AdjustmentViewCellDictionary applies them from the
        /// top down.
        /// </summary>
        private SortedDictionary<int, int> m_BlankRowPos = new SortedDictionary<int, int>();

        /// <summary>
        /// Height of each blank row, keyed by displayed row; OnQueryRowHeight returns these, and
        /// OnFoldingGrid sets entries to 0 to hide them.
        /// </summary>
        private SortedDictionary<int, int> m_BlankRowHeigth = new SortedDictionary<int, int>();
        /// <summary>
        /// Copy of the blank-row heights as SetAddRow received them; OnFoldingGrid restores zeroed
        /// entries from it.
        /// </summary>
        private SortedDictionary<int, int> m_BlankRowHeigth_Back = new SortedDictionary<int, int>();

        /// <summary>
        /// Background colour per displayed position, built up by SetDifference and handed whole to
        /// the grid model.
        /// </summary>
        private Dictionary<GridPos, Color> m_ColorDifference = new Dictionary<GridPos, Color>();

        /// <summary>
        /// Cache position to displayed position. Each entry maps to itself until blank rows are
        /// inserted; AdjustmentViewCellDictionary then moves rows at and below each insertion point
        /// down.
        /// </summary>
        private Dictionary<GridPos, GridPos> m_OldPosToNewPos = new Dictionary<GridPos, GridPos>();

        /// <summary>
        /// Inverse of m_OldPosToNewPos, rebuilt from it by AdjustmentViewCellDictionary. Grid
        /// queries use it, and a displayed position missing here is a blank row.
        /// </summary>
        private Dictionary<GridPos, GridPos> m_NewPosToOldPos = new Dictionary<GridPos, GridPos>();

        /// <summary>
        /// Keyed by displayed position (the value of m_OldPosToNewPos), despite its name: each
        /// difference position maps to its step number. CurrentCellMoved walks it in enumeration
        /// order.
        /// </summary>
        private Dictionary<GridPos, int> m_OldPosToStep = new Dictionary<GridPos, int>();

        /// <summary>
        /// Step number to displayed position, read by NextMove and PrevMove.
        /// </summary>
        private Dictionary<int, GridPos> m_StepToOldPos = new Dictionary<int, GridPos>();

        /// <summary>
        /// Step numbers worked out by CurrentCellMoved; -1 means none was found.
        /// </summary>
        public int m_CurrentCellStepNo = -1;
        public int m_NextStepNo = -1;

        public int m_PrevStepNo = -1;

        /// <summary>
        /// One instance reused for every blank row that OnQueryCellInfo draws.
        /// </summary>
        private ViewCell m_BlankViewCell = new BlankViewCell();

        private ViewCell m_HLineViewCell = new HLineViewCell();

        /// <summary>
        /// Row range per block, cached by GetCellBlockData and cleared whenever the cell cache is
        /// rebuilt.
        /// </summary>
        public Dictionary<Id, GridModelCommon.BlockGridRowInfo> m_dicRowInfo = new Dictionary<Id, GridModelCommon.BlockGridRowInfo>();

        /// <summary>
        /// Displayed rows inside blocks passed to SetMachingGrid; OnQueryRowHeight gives them zero
        /// height.
        /// </summary>
        public Dictionary<int, bool> m_matchRow = new Dictionary<int, bool>();

        public LDEditorControlComparison()
        {
        }

        /// <summary>
        /// Does nothing, so the base column width setup is skipped; OnQueryColWidth still sizes the
        /// title, bookmark and hidden columns.
        /// </summary>
        protected override void SetColsWidth()
        {
        }

        /// <summary>
        /// Model close and open calls go to ModelManagerComparison rather than the base model
        /// manager.
        /// </summary>
        protected override void _ModelManager_CloseModel(ulong bodyId, bool commit)
        {
            ModelManagerComparison.GetModelManagerComparison().CloseModel(bodyId, commit);
        }

        protected override void _ModelManager_CloseModel(ulong bodyId, Id viewId)
        {
            ModelManagerComparison.GetModelManagerComparison().CloseModel(bodyId, viewId);
        }

        /// <summary>
        /// Factory overrides: each creates the comparison variant, and the instances kept in fields
        /// are released by Dispose.
        /// </summary>
        protected override LDEditorGridModel _CreateInstance_LDEditorGridModel()
        {
            m_LDEditorGridModelComparison = new LDEditorGridModelComparison();

            return m_LDEditorGridModelComparison;
        }

        protected override LDEditorGridControl _CreateInstance_LDEditorGridControl()
        {
            m_ldEditorGridControlComparison = new LDEditorGridControlComparison();

            return m_ldEditorGridControlComparison;
        }

        internal override LDEditorGridGenericControlCellModel _CreateInstance_LDEditorGridGenericControlCellModel(GridModel grid, LDEditorGridModel model)
        {
            return new LDEditorGridGenericControlCellModelComparison(grid, model);
        }

        internal override LDModeChangeComboCellModel _CreateInstance_LDModeChangeComboCellModel(GridModel grid, LDEditorGridModel model)
        {
            return new LDModeChangeComboCellModelComparison(grid, model);
        }

        /// <summary>
        /// Creates a static cell model despite the method's name; the reference is kept for
        /// Dispose.
        /// </summary>
        internal override LDEditorGridStaticCellModel _CreateInstance_LDEditorGridStaticCellRenderer(GridModel grid, LDEditorGridModel model)
        {
            m_LDEditorGridStaticCellModelComparison = new LDEditorGridStaticCellModelComparison(grid, model);

            return m_LDEditorGridStaticCellModelComparison;
        }

        protected override void _ModelManager_OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            ModelManagerComparison.GetModelManagerComparison().OpenModel(bodyId, viewId, platformAdapter, firstOpen);
        }

        /// <summary>
        /// No tooltip text is put on cells in this view.
        /// </summary>
        protected override void SetToolHintToGridStyleInfo(ViewCell cell, GridStyleInfo style, int viewColWidth)
        {
        }

        /// <summary>
        /// Nothing is written back; the call always reports success.
        /// </summary>
        public override bool Commit()
        {
            return true;
        }

        /// <summary>
        /// No monitor status callback is registered; 0 is returned in place of a handle.
        /// </summary>
        protected override ulong _SetMonitorStatusCallBack(CallBack callBack)
        {
            return 0;
        }

        /// <summary>
        /// Handlers attached in IntializeEditor are detached first, which needs
        /// m_ldEditorGridControlComparison to be set. Without a completed IntializeEditor only the
        /// control part of the base teardown runs.
        /// </summary>
        public override void FinalizeEditor(bool commit)
        {
            m_ldEditorGridControlComparison.TopRowChanged -= OnTopRowChanged;

            m_ldEditorGridControlComparison.LeftColChanged -= OnLeftColChanged;

            if (m_IntializeFlag)
            {
                base.FinalizeEditor(commit);
            }
            else
            {
                base.FinalizeControl(commit);
            }
        }

        /// <summary>
        /// Takes blank-row insertion points (cache row to count) and blank-row heights (displayed
        /// row to height), then rebuilds the position maps. Both dictionaries are stored by
        /// reference, so later changes by the caller show through; only the heights get a separate
        /// copy. m_iRowCount grows by the total inserted, so it must hold the unshifted count, as
        /// CreateComparisonData, SetViewCell and OnFoldingGrid leave it.
        /// </summary>
        public void SetAddRow(SortedDictionary<int, int> BlankRowPos, SortedDictionary<int, int> BlankRowHeigth)
        {
            m_BlankRowHeigth_Back.Clear();

            m_BlankRowPos = BlankRowPos;

            // The adapter gets the total number of blank rows: insertions {5: 2, 10: 3} give
            // BlankRowCount 5.
            if (this.GridModel.PlatformAdapter is PlatformAdapterComparison)
            {
                (this.GridModel.PlatformAdapter as PlatformAdapterComparison).BlankRowCount = 0;
            }

            foreach (KeyValuePair<int, int> kvp in BlankRowPos)
            {
                if (this.GridModel.PlatformAdapter is PlatformAdapterComparison)
                {
                    (this.GridModel.PlatformAdapter as PlatformAdapterComparison).BlankRowCount += kvp.Value;
                }                
            }

            m_BlankRowHeigth.Clear();

            m_BlankRowHeigth = BlankRowHeigth;

            // Copied entry by entry so folding can zero m_BlankRowHeigth and still restore the
            // original values.
            foreach (KeyValuePair<int, int> kvp in BlankRowHeigth)
            {
                m_BlankRowHeigth_Back.Add(kvp.Key,kvp.Value);
            }

            AdjustmentViewCellDictionary();
        }

        /// <summary>
        /// Maps each step number's jump info to a displayed position and records the pair in both
        /// step dictionaries. Positions with no entry in m_OldPosToNewPos are skipped, and when two
        /// steps land on one position only the first in lstPos order is kept. It needs the position
        /// maps, so it runs after CreateComparisonData and SetAddRow.
        /// </summary>
        public void CreatePos(Dictionary<int, Dictionary<string, string>> lstPos)
        {
            m_OldPosToStep.Clear();
            m_StepToOldPos.Clear();

            foreach (KeyValuePair<int, Dictionary<string, string>> kvp in lstPos)
            {
                Dictionary<string, string> jumpInfo = kvp.Value;

                Id blockId = null;

                GridPos gridPos = this.GetJumpInfoToViewPos(ref blockId, ref jumpInfo);

                // The result is used as a cache position: it is looked up in m_OldPosToNewPos to
                // get the displayed position.
                GridPos oldPos = m_ldEditorGridControlComparison.GetViewPos(new GridModelCommon.CircuitShiftPos(blockId, gridPos), false);

                if (m_OldPosToNewPos.ContainsKey(oldPos))
                {
                    if (!m_OldPosToStep.ContainsKey(m_OldPosToNewPos[oldPos]))
                    {
                        m_OldPosToStep.Add(m_OldPosToNewPos[oldPos], kvp.Key);
                        m_StepToOldPos.Add(kvp.Key, m_OldPosToNewPos[oldPos]);
                    }
                }
            }
        }

        /// <summary>
        /// SetDifference only adds to m_ColorDifference, so without this colours from earlier calls
        /// remain.
        /// </summary>
        public void ClearColorDifference()
        {
            m_ColorDifference.Clear();
        }

        /// <summary>
        /// Colours every position named in lstDeff, plus the cells belonging to it, with backColor,
        /// then passes the accumulated map to the grid model. A position already coloured keeps its
        /// first colour, but argument cells of a command and the rows of an Ist cell are
        /// overwritten. Each position looked up must be in m_OldPosToNewPos, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public void SetDifference(List<Dictionary<string, string>> lstDeff, Color backColor)
        {
            foreach (Dictionary<string, string> jmpinfo in lstDeff)
            {
                Dictionary<string, string> jumpInfo = jmpinfo;

                Id blockId = null;

                GridPos gridPos = this.GetJumpInfoToViewPos(ref blockId, ref jumpInfo);

                GridPos oldPos = m_ldEditorGridControlComparison.GetViewPos(new GridModelCommon.CircuitShiftPos(blockId, gridPos), false);

                if (!m_ColorDifference.ContainsKey(m_OldPosToNewPos[oldPos]))
                {
                    LDEditorGridControl ldEditorGridCtrl = this.m_ldEditorGridControlComparison;

                    LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(this.m_ldEditorGridControlComparison.LDEditorGridControlID);

                    ViewCell viewCell = null;
                    
                    viewCell = this.GetViewCellComparison(oldPos);

                    if (viewCell is CommandViewCell)
                    {
                        // The ArgumentCount cells to the right are coloured: for ArgumentCount 2
                        // at column 6, columns 7 and 8 of the same row.
                        int argCount = ((CommandViewCell)viewCell).ArgumentCount;

                        for (int i = 1; i <= argCount; i++)
                        {
                            // An argument cell already coloured by an earlier entry is
                            // overwritten.
                            m_ColorDifference[m_OldPosToNewPos[new GridPos(oldPos.Col + i, oldPos.Row)]] = backColor;
                        }
                    }

                    // Its own key was checked absent above and the loop only touched columns to
                    // its right, so Add meets no duplicate.
                    m_ColorDifference.Add(m_OldPosToNewPos[oldPos], backColor);

                    // An Ist cell colours columns 3 through m_iColCount on each of its rows;
                    // RowSize 3 at row 20 covers rows 20 to 22.
                    if (viewCell is IstViewCell)
                    {
                        for (int i = 3; i <= m_iColCount; i++)
                        {
                            for (int j = oldPos.Row; j <= oldPos.Row + viewCell.Dimension.RowSize - 1; j++)
                            {
                                if (!m_ColorDifference.ContainsKey(m_OldPosToNewPos[new GridPos(i, j)]))
                                {
                                    m_ColorDifference.Add(m_OldPosToNewPos[new GridPos(i, j)], backColor);
                                }
                                else
                                {
                                    m_ColorDifference[m_OldPosToNewPos[new GridPos(i, j)]] = backColor;
                                }
                            }
                        }
                    }
                }
            }

            // The whole accumulated dictionary is passed, not only the entries from this call.
            m_LDEditorGridModelComparison.SetDifference(m_ColorDifference);
        }

        /// <summary>
        /// For each block adds the second value from GetBlockDimension into dicBlankRowCount under
        /// the block's first grid row, summing when two blocks share a start row. The note flag is
        /// not used here.
        /// </summary>
        public void GetBlocksDimension(HashSet<Id> setladderBlocks, ref SortedDictionary<int, int> dicBlankRowCount)
        {
            foreach (Id ladderBlockId in setladderBlocks)
            {
                bool bNote = false;

                Tuple<int, int> tup = this.GetBlockDimension(ladderBlockId, ref bNote);

                if (dicBlankRowCount.ContainsKey(tup.Item1))
                {
                    dicBlankRowCount[tup.Item1] += tup.Item2;
                }
                else
                {
                    dicBlankRowCount.Add(tup.Item1, tup.Item2);
                }
            }
        }

        /// <summary>
        /// Classifies a block and returns a BlockType value as int. A circuit block is END when it
        /// is the end block found in IntializeEditor, STB when any of its rows has a hidden cell
        /// covered by an IstCell in the last column, and otherwise 0, the value of CIRCUIT. Other
        /// grid types map one to one; anything else gives NONE.
        /// </summary>
        public int GetBlockType(Id ladderBlockId)
        {
            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(this.m_ldEditorGridControlComparison.LDEditorGridControlID);

            LadderBlockGrid ladderBlock = ldViewModel.LadderModel.GetLadderBlock(ladderBlockId);

            if (ladderBlock is CircuitBlockGrid)
            {
                // m_EndBlockId is null unless IntializeEditor saw a LadderViewModelComparison, and
                // calling Equals on it then throws NullReferenceException.
                if (m_EndBlockId.Equals(ladderBlockId))
                {
                    return (int)BlockType.END; 
                }
                else
                {
                    int retVal = 0;

                    GridModelCommon.BlockGridRowInfo blockRow = ldViewModel.GetLadderBlockRow(ladderBlockId);

                    LDEditorGridControl viewControl = this.m_ldEditorGridControlComparison;

                    // Top and Bottom are block rows without offset; ROW_OFFSET turns each into a
                    // grid row for the cache lookup.
                    for (int j = blockRow.Top; j <= blockRow.Bottom; j++)
                    {

                        int rowIndex = j + LadderEditorDefine.ROW_OFFSET;

                        GridPos gridPos = new GridPos(this.GridModel.GetColCount(), rowIndex);

                        ViewCell viewCell = this.GetViewCellComparison(gridPos);

                        if (viewCell is HiddenViewCell )
                        {
                            if ((viewCell as HiddenViewCell).HiddenBy is IstCell)
                            {
                                return (int)BlockType.STB;
                            }
                        }
                    }

                    return retVal;
                }
            }
            else if (ladderBlock is StatementGrid)
            {
                return (int)BlockType.STATEMENT;
            }
            else if (ladderBlock is FunctionBlockCompositeGrid)
            {
                return (int)BlockType.FB;
            }
            else if (ladderBlock is FunctionCompositeGrid)
            {
                return (int)BlockType.FUN;
            }
            else if (ladderBlock is NopBlockGrid)
            {
                return (int)BlockType.NOP;
            }
            else if (ladderBlock is EndBlockGrid)
            {
                return (int)BlockType.END;
            }

            return (int)BlockType.NONE;
        }

        /// <summary>
        /// Tears down the view for a body. Nothing happens while the converter runs, and the active
        /// pane must be a ladder grid or InvalidOperationException is thrown. A pane without an id
        /// has every view model of the body unloaded; otherwise the grid is finalized, the row
        /// height cache is cleared and only that pane's view model is unloaded.
        /// </summary>
        public void RebuildViews(ulong ldBodyId)
        {
            if (IsConverterRunning())
            {
                return;
            }

            m_RebuildViewInvoke = false;

            if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
            {
                throw new InvalidOperationException();
            }

            LDEditorGridControl ctrl = this.m_splitterControl.ActivePane as LDEditorGridControl;

            if (null == ctrl.LDEditorGridControlID)
            {
                // Ids are copied into a set first so the unloading happens after the enumeration
                // of GetLadderViewId has finished.
                HashSet<Id> hashsetOld = new HashSet<Id>();

                foreach (Id viewId in (this.GridModel as LDEditorGridModelComparison).GetLadderViewId(ldBodyId))
                {
                    hashsetOld.Add(viewId);
                }

                foreach (Id viewId in hashsetOld)
                {
                    (this.GridModel as LDEditorGridModelComparison).UnloadLadderViewModel(viewId, ldBodyId);
                }
            
                return;
            }

            FinalizeGridControl(m_ldEditorGridControlComparison);

            this.GridModel.ClearRowHeightCash();

            if (this.GridModel is LDEditorGridModelComparison)
            {
                // Detached before unloading so the model's update event no longer reaches
                // base.OnUpdateViewModel.
                this.GridModel.GetLadderViewModel(m_ldEditorGridControlComparison.LDEditorGridControlID).UpdateViewModelEventHandler -= base.OnUpdateViewModel;

                (this.GridModel as LDEditorGridModelComparison).UnloadLadderViewModel(ctrl.LDEditorGridControlID, ldBodyId);
            }
        }

        /// <summary>
        /// Returns the block's first grid row, Top + ROW_OFFSET, and Bottom - Top + ROW_OFFSET; Top
        /// 10 and Bottom 13 give (10 + ROW_OFFSET, 3 + ROW_OFFSET). bNote reports whether the
        /// cached cell in the last column of that first row is a note cell.
        /// </summary>
        public Tuple<int, int> GetBlockDimension(Id ladderBlockId, ref bool bNote)
        {
            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(this.m_ldEditorGridControlComparison.LDEditorGridControlID);

            LadderModel ldModel = ldViewModel.LadderModel;

            LDEditorGridControl viewControl = this.m_ldEditorGridControlComparison;

            GridModelCommon.BlockGridRowInfo blockRow = ldViewModel.GetLadderBlockRow(ladderBlockId);

            int startRow = blockRow.Top + LadderEditorDefine.ROW_OFFSET;

            int startCol = blockRow.Bottom - blockRow.Top + LadderEditorDefine.ROW_OFFSET;

            GridPos gridPos = new GridPos(this.GridModel.GetColCount(),startRow);

            ViewCell viewCell = this.GetViewCellComparison(gridPos);

            bNote = GridModel.CheckNoteCell(viewCell);

            Tuple<int, int> tmpTup = Tuple.Create<int,int>(startRow,startCol);

            return tmpTup;
        }

        /// <summary>
        /// Works out a height for each grid row of BlockID and stores the row-to-height map in
        /// dicEditorIdToRow, unless that block already has one. The first matching case sets the
        /// row: a POU cell covering the middle column, an Ist cell covering the last column (fixed
        /// 200), a statement, a PI statement, and otherwise the note height plus, for non-note
        /// cells, the monitor height. OnQueryRowHeight follows a similar order on displayed rows.
        /// </summary>
        public void GetRowRowHeight(Id BlockID,ref Dictionary<Id, SortedDictionary<int ,int >> dicEditorIdToRow)
        {
            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(this.m_ldEditorGridControlComparison.LDEditorGridControlID);

            LDEditorGridControl viewControl = this.m_ldEditorGridControlComparison;

            SortedDictionary<int, int> dicRow = new SortedDictionary<int, int>();

            GridModelCommon.BlockGridRowInfo blockRow = ldViewModel.GetLadderBlockRow(BlockID);

            for (int j = blockRow.Top; j <= blockRow.Bottom; j++)
            {
                int rowIndex = j + LadderEditorDefine.ROW_OFFSET;

                // Column midway between COL_POINTER_STATEMENT_CELL and one past the last column,
                // shifted by COL_OFFSET; integer division rounds the half down.
                GridPos gridPos = new GridPos(((this.GridModel.GetColCount() + 1) - COL_POINTER_STATEMENT_CELL) / 2 + COL_POINTER_STATEMENT_CELL + LadderEditorDefine.COL_OFFSET, rowIndex);

                ViewCell gridViewCell = this.GetViewCellComparison(gridPos);

                if (gridViewCell is HiddenViewCell && (gridViewCell as HiddenViewCell).HiddenBy is PouCell)
                {
                    int nHeight = this.GetRowHeightForPouCell(viewControl, rowIndex, viewControl, gridViewCell as HiddenViewCell);

                    if (dicRow.ContainsKey(rowIndex))
                    {
                        if (dicRow[rowIndex] >= nHeight)
                        {
                            continue;
                        }
                        dicRow[rowIndex] = nHeight;
                    }
                    else
                    {
                        dicRow.Add(rowIndex, nHeight);
                    }

                    continue;
                }

                GridPos GridPosIst = new GridPos(this.GridModel.GetColCount(), rowIndex);

                ViewCell viewCellIst = this.GetViewCellComparison(GridPosIst);

                if (viewCellIst is HiddenViewCell && (viewCellIst as HiddenViewCell).HiddenBy is IstCell)
                {
                    // Rows covered by an Ist cell get a fixed height of 200.
                    int Height = 200;
                    if (dicRow.ContainsKey(rowIndex))
                    {
                        if (dicRow[rowIndex] < Height)
                        {
                            dicRow[rowIndex] = Height;
                        }
                    }
                    else
                    {
                        dicRow.Add(rowIndex, Height);
                    }

                    continue;
                }

                // Statement rows are checked at COL_POINTER_STATEMENT_CELL, PI statement rows at
                // COL_PISTATEMENTCELL; both use the statement text to size the row.
                GridPos gridPosRemarks = new GridPos(COL_POINTER_STATEMENT_CELL, rowIndex);

                ViewCell gridViewCellRemarks = this.GetViewCellComparison(gridPosRemarks);

                if (gridViewCellRemarks != null && gridViewCellRemarks is StatementViewCell)
                {
                    StatementViewCell dataStatementViewCell = gridViewCellRemarks as StatementViewCell;

                    int Height = this.GridModel.GetStatementNoteRowHeight(dataStatementViewCell.Text);
                    if (dicRow.ContainsKey(rowIndex))
                    {
                        if (dicRow[rowIndex] < Height)
                        {
                            dicRow[rowIndex] = Height;
                        }
                    }
                    else
                    {
                        dicRow.Add(rowIndex, Height);
                    }

                    continue;
                }

                GridPos gridPosPiRemarks = new GridPos(COL_PISTATEMENTCELL, rowIndex);

                ViewCell gridViewCellPiRemarks = this.GetViewCellComparison(gridPosPiRemarks);

                if (gridViewCellPiRemarks != null && gridViewCellPiRemarks is PIStatementViewCell)
                {
                    PIStatementViewCell dataStatementViewCell = gridViewCellPiRemarks as PIStatementViewCell;

                    int Height = this.GridModel.GetStatementNoteRowHeight(dataStatementViewCell.Text);
                    if (dicRow.ContainsKey(rowIndex))
                    {
                        if (dicRow[rowIndex] < Height)
                        {
                            dicRow[rowIndex] = Height;
                        }
                    }
                    else
                    {
                        dicRow.Add(rowIndex, Height);
                    }

                    continue;
                }

                GridPos gridPosNote = new GridPos(this.GridModel.GetColCount(), rowIndex);

                ViewCell viewCellNote = this.GetViewCellComparison(gridPosNote);

                // The folded state of the following row is passed in with the last-column cell.
                int nRowHeight = this.GridModel.GetNoteCellRowHeight(viewCellNote, this.GridModel.IsCloseRow(rowIndex + 1));

                // Monitor height is added only to rows whose last-column cell isn't a note.
                if (!this.GridModel.CheckNoteCell(viewCellNote))
                {
                    nRowHeight += this.GridModel.GetMonitorCellRowHeight(rowIndex, viewControl.LDEditorGridControlID);
                }

                if (dicRow.ContainsKey(rowIndex))
                {
                    if (dicRow[rowIndex] < nRowHeight)
                    {
                        dicRow[rowIndex] = nRowHeight;
                    }
                }
                else
                {
                    dicRow.Add(rowIndex, nRowHeight);
                }
            }

            // The first result for a block wins; a later call for the same block leaves the stored
            // map unchanged.
            if (!dicEditorIdToRow.ContainsKey(BlockID))
            {
                dicEditorIdToRow.Add(BlockID, dicRow);
            }
        }

        /// <summary>
        /// Height of a row covered by a function or function block cell: the base height from
        /// GetFBCellRowHeight, which also receives the block's public variable count, or from
        /// GetFunCellRowHeight, plus the monitor height. The view model always comes from
        /// m_ldEditorGridControlComparison.
        /// </summary>
        private int GetRowHeightForPouCell(object sender,int iRow, LDEditorGridControl gridCtrl, HiddenViewCell hiddenViewCell)
        {
            int nHeight = 0;

            LDEditorGridControl ctrl = (LDEditorGridControl)sender;

            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(this.m_ldEditorGridControlComparison.LDEditorGridControlID);

            GridPos gridPos = new GridPos(this.GridModel.GetColCount(), iRow);

            ViewCell viewCell = this.GetViewCellComparison(gridPos);

            // Row count of the block that owns grid row iRow - 1, less one, passed to each height
            // call.
            int ldBlockRowCntCurBlock = ldViewModel.GetLadderBlockRowCount(ldViewModel.GetLadderBlockID(iRow - 1)) - 1;

            Id blockId = ldViewModel.GetLadderBlockID(iRow - LadderEditorDefine.ROW_OFFSET);

            LadderBlockGrid block = ldViewModel.LadderModel.GetLadderBlock(blockId);

            bool bIsExistPIStatementRow = false;

            // The block has a PI statement row when its cell at (PointerGridGeometry.ColSize, 0)
            // is a PIStatementViewCell; the flag goes to the FB and monitor height calls.
            if (ldViewModel.GetViewCell(blockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, 0)) is PIStatementViewCell)
            {
                bIsExistPIStatementRow = true;
            }

            if (hiddenViewCell.HiddenBy is FunctionBlockCell)
            {
                nHeight = this.GridModel.GetFBCellRowHeight(viewCell, hiddenViewCell.TopSpan, ldBlockRowCntCurBlock, ((FunctionBlockCell)hiddenViewCell.HiddenBy).PublicVars.Count(), bIsExistPIStatementRow);
            }
            else
            {
                nHeight = this.GridModel.GetFunCellRowHeight(viewCell, hiddenViewCell.TopSpan, ldBlockRowCntCurBlock);
            }

            nHeight += (int)this.GridModel.GetMonitorPouCellRowHeight(iRow, viewCell, hiddenViewCell.TopSpan, ldBlockRowCntCurBlock, ldViewModel, this.Monitoring, bIsExistPIStatementRow);

            return nHeight;
        }

        /// <summary>
        /// Builds the empty cell cache table, runs the base initialisation, then hooks the scroll
        /// events and records the end block. The table must exist before CreateComparisonData,
        /// SetViewCell or any grid query, since GetViewCellComparison searches it without a null
        /// check. m_ldEditorGridControlComparison is read right after the base call, and its only
        /// assignment is in _CreateInstance_LDEditorGridControl.
        /// </summary>
        public void IntializeEditor(ulong id, bool firstOpen)
        {
            m_dtViewCell = new DataTable();

            DataColumn[] keys = new DataColumn[2];

            DataColumn lvc = new DataColumn();

            lvc.DataType = typeof(System.Int32);
            lvc.ColumnName = "col";
            m_dtViewCell.Columns.Add(lvc);
            keys[0] = lvc;

            lvc = new DataColumn();
            lvc.DataType = typeof(System.Int32);
            lvc.ColumnName = "row";
            m_dtViewCell.Columns.Add(lvc);
            keys[1] = lvc;

            lvc = new DataColumn();
            lvc.DataType = typeof(ViewCell);
            lvc.ColumnName = "ViewCell";
            m_dtViewCell.Columns.Add(lvc);

            // The composite key (col, row) makes Rows.Find a key lookup and makes adding a second
            // row at the same position throw a ConstraintException.
            m_dtViewCell.PrimaryKey = keys;

            base.IntializeEditor(id, firstOpen);

            m_ldEditorGridControlComparison.TopRowChanged += OnTopRowChanged;

            m_ldEditorGridControlComparison.LeftColChanged += OnLeftColChanged;

            // No dynamic split bars are shown, so the pane can't be split by dragging.
            m_splitterControl.SplitBars = Syncfusion.Windows.Forms.DynamicSplitBars.None;

            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(this.m_ldEditorGridControlComparison.LDEditorGridControlID);

            // The block dictionary and end block id are set up only for the comparison view model;
            // with any other model m_EndBlockId stays null.
            if (ldViewModel is LadderViewModelComparison)
            {
                (ldViewModel as LadderViewModelComparison).CreateViewLadderBlockDictionary();

                m_EndBlockId = ldViewModel.LadderModel.GetEndBlockId();
            }

            m_IntializeFlag = true;
        }

        /// <summary>
        /// A user scroll is passed on to ScrollingEventHandler with zero offsets and empty
        /// rectangles, then the Ist control and this control are redrawn. Moves made by MoveTo set
        /// m_ScrolledEvent and are not passed on.
        /// </summary>
        void OnTopRowChanged(object sender, Syncfusion.Windows.Forms.Grid.GridRowColIndexChangedEventArgs e)
        {
            if (!m_ScrolledEvent)
            {
                this.OnScrolledEvent(sender, new Syncfusion.Windows.Forms.ScrollWindowEventArgs(0, 0, Rectangle.Empty, Rectangle.Empty, Rectangle.Empty));

                m_ldEditorGridControlComparison.RefreshIstControl();

                this.Refresh();
            }
        }

        /// <summary>
        /// Same handling for horizontal scrolling.
        /// </summary>
        void OnLeftColChanged(object sender, Syncfusion.Windows.Forms.Grid.GridRowColIndexChangedEventArgs e)
        {
            if (!m_ScrolledEvent)
            {
                this.OnScrolledEvent(sender, new Syncfusion.Windows.Forms.ScrollWindowEventArgs(0, 0, Rectangle.Empty, Rectangle.Empty, Rectangle.Empty));

                m_ldEditorGridControlComparison.RefreshIstControl();

                this.Refresh();
            }
        }

        /// <summary>
        /// Fills the cache for every row. Caching cells can change the model's row count, so it
        /// repeats over the new rows until the count stops growing: a count of 50 caches rows 0 to
        /// 50, and if it then reads 60, rows 51 to 60 are cached and the next read of 60 ends the
        /// loop. If the count shrinks, the maps and table are emptied and rows 0 to the new count
        /// are cached once.
        /// </summary>
        public void CreateComparisonData()
        {
           LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(this.m_ldEditorGridControlComparison.LDEditorGridControlID);

            m_iRowCount = this.GridModel.GetRowCount(ldViewModel);

            m_iColCount = this.GridModel.GetColCount();

            m_dicRowInfo.Clear();

            this.m_OldPosToNewPos.Clear();

            this.m_NewPosToOldPos.Clear();

            // -1 makes the first pass start at row 0.
            int iLoop = -1;

            while (m_iRowCount > iLoop)
            {
                // The pass caches rows from just after the previous end up to the current count,
                // inclusive.
                int loopCnt = CreateViewCellCache(ldViewModel, iLoop + 1, m_iRowCount);

                iLoop = m_iRowCount;

                m_iRowCount = loopCnt;
            }

            // The count shrank on the last pass, so rows past it would be stale; everything is
            // rebuilt for the smaller count.
            if (m_iRowCount < iLoop)
            {
                m_dicRowInfo.Clear();

                this.m_OldPosToNewPos.Clear();

                this.m_NewPosToOldPos.Clear();

                m_dtViewCell.Clear();

                CreateViewCellCache(ldViewModel,0,m_iRowCount);
            }
        }

        /// <summary>
        /// Caches rows startRow to endRow and columns 0 to m_iColCount, both inclusive. Every
        /// position gets an entry mapping to itself, and a position added before makes Add throw;
        /// the title row and column get no cell. Cells are fetched with the column less COL_OFFSET
        /// and only non-null ones are stored. Returns the row count read after the view model's
        /// cache is reinitialised.
        /// </summary>
        private int CreateViewCellCache(LadderViewModel ldViewModel, int startRow, int endRow)
        {
            LDEditorGridControl ctrl = m_ldEditorGridControlComparison;

            for (int i = startRow; i <= endRow; i++)
            {
                for (int j = 0; j <= m_iColCount; j++)
                {
                    GridPos gridPos = new GridPos(j, i);

                    m_OldPosToNewPos.Add(gridPos, gridPos);

                    // Title row and title column have no view cell; SetTitleRowColHead draws them.
                    if ((ROW_TITLECELL != i) && (COL_TITLECELL != j))
                    {
                        ViewCell viewCell = this.GridModel.BlockManeger.GetViewCell(this.CreateLoadGridInfo(ctrl), gridPos.Row, gridPos.Col - LadderEditorDefine.COL_OFFSET, ldViewModel);

                        if (viewCell != null)
                        {
                            DataRow r1 = m_dtViewCell.NewRow();

                            r1[0] = j;

                            r1[1] = i;

                            r1[2] = viewCell;

                            m_dtViewCell.Rows.Add(r1);
                        }
                    }
                }
            }

            // The row count is read after this so the caller can see whether caching changed it.
            ldViewModel.InitializeCache();

            return GridModel.GetRowCount(ldViewModel);
        }

        /// <summary>
        /// Reads a cell straight from the block manager, without the cache, with the grid column
        /// shifted by COL_OFFSET as in CreateViewCellCache.
        /// </summary>
        private ViewCell GetViewCell(int Col, int Row)
        {
            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(this.m_ldEditorGridControlComparison.LDEditorGridControlID);

            ViewCell viewCell = this.GridModel.BlockManeger.GetViewCell(this.CreateLoadGridInfo(m_ldEditorGridControlComparison), Row, Col - LadderEditorDefine.COL_OFFSET, ldViewModel);

            return viewCell;
        }

        /// <summary>
        /// Cache lookup by cache position; null when no cell was stored there, which includes title
        /// cells and empty cells.
        /// </summary>
        private ViewCell GetViewCellComparison(GridPos GridPos)
        {
            DataRow dr = m_dtViewCell.Rows.Find(new object[] { GridPos.Col, GridPos.Row });

            if (dr != null)
            {
                return (ViewCell)dr["ViewCell"];
            }

            return null;
        }

        /// <summary>
        /// Counts come from the cached fields, not the model, so blank rows added by
        /// AdjustmentViewCellDictionary are counted and the grid matches the cache it was built
        /// for.
        /// </summary>
        internal override void OnQueryColCount(object sender, GridRowColCountEventArgs e)
        {
            e.Count = m_iColCount;

            e.Handled = true;
        }

        internal override void OnQueryRowCount(object sender, GridRowColCountEventArgs e)
        {
            e.Count = m_iRowCount;

            e.Handled = true;
        }

        public event GridCurrentCellMovedEventHandler CurrentCellMovedEventHandler;

        /// <summary>
        /// Raises CurrentCellMovedEventHandler with this control as sender.
        /// </summary>
        public virtual void OnCurrentCellMovedEvent(GridCurrentCellMovedEventArgs e)
        {
            if (null != CurrentCellMovedEventHandler)
            {
                CurrentCellMovedEventHandler(this, e);
            }
        }

        /// <summary>
        /// Finds the step at the new current cell and the steps before and after it, then raises
        /// CurrentCellMovedEventHandler. On a step cell, prev and next are its neighbours in
        /// m_OldPosToStep order; prev stays -1 at the first entry, and at the last entry next is
        /// the cell's own step. With steps 5, 9 and 14, standing on 9 gives prev 5 and next 14;
        /// standing on 14 gives prev 9 and next 14.
        /// </summary>
        public override void CurrentCellMoved(object sender, GridCurrentCellMovedEventArgs e)
        {
            LDEditorGridControl ctrl = (LDEditorGridControl)sender;

            // Re-entering the same cell keeps the step numbers already worked out.
            if (null != m_CurrentPos)
                if (m_CurrentPos.Col == (ctrl.CurrentCell.ColIndex) && m_CurrentPos.Row == (ctrl.CurrentCell.RowIndex))
                {
                    return;
                }

            // Reset so a position without neighbours reports -1.
            m_CurrentCellStepNo = -1;

            m_PrevStepNo = -1;

            m_NextStepNo = -1;

            m_CurrentPos = new GridPos((ctrl.CurrentCell.ColIndex), (ctrl.CurrentCell.RowIndex));

            int count = 0;

            if (m_OldPosToStep.ContainsKey(m_CurrentPos))
            {
                bool isNext = false;

                m_CurrentCellStepNo = m_OldPosToStep[m_CurrentPos];

                foreach (KeyValuePair<GridPos, int> kvp in m_OldPosToStep)
                {
                    if (isNext)
                    {
                        m_NextStepNo = kvp.Value;

                        break;
                    }

                    // Once the current step is met, the following entry becomes next and prev
                    // stops moving.
                    if (m_CurrentCellStepNo == kvp.Value)
                        isNext = true;

                    if (!isNext)
                        m_PrevStepNo = kvp.Value;

                    // At the last entry next is set to that entry's own step.
                    if (m_OldPosToStep.Count - 1 == count)
                    {
                        m_NextStepNo = kvp.Value;

                        break;
                    }

                    count++;
                }
            }
            else
            {
                // Off a step cell, entries are walked in order and m_PrevStepNo follows each entry
                // passed until next is chosen. On the same row an entry to the right is next; an
                // entry on a lower row is next; an entry on a higher row is next only after a
                // same-row entry to the left, when it lies right of the cursor and its step
                // exceeds prev. With steps 10 at (5, 3) and 20 at (4, 8), a cursor at (3, 8) gets
                // prev 10 and next 20.
                bool isScopePrev = false;

                bool isScopeNextt = false;

                foreach (KeyValuePair<GridPos, int> kvp in m_OldPosToStep)
                {
                    if (m_CurrentPos.Row == kvp.Key.Row)
                    {
                        if (m_CurrentPos.Col > kvp.Key.Col && !isScopePrev)
                        {
                            m_PrevStepNo = kvp.Value;

                            isScopePrev = true;
                        }

                        if (m_CurrentPos.Col < kvp.Key.Col && !isScopeNextt)
                        {
                            m_NextStepNo = kvp.Value;

                            isScopePrev = true;

                            isScopeNextt = true;
                        }
                    }
                    else
                    {
                        if (m_CurrentPos.Row < kvp.Key.Row)
                        {
                            if (!isScopeNextt)
                            {
                                m_NextStepNo = kvp.Value;

                                isScopePrev = true;

                                isScopeNextt = true;
                            }
                        }
                        else if (m_CurrentPos.Row > kvp.Key.Row)
                        {
                            if (m_PrevStepNo < kvp.Value)
                            {
                                if (isScopePrev && m_CurrentPos.Col < kvp.Key.Col && !isScopeNextt)
                                {
                                    m_NextStepNo = kvp.Value;

                                    isScopePrev = true;

                                    isScopeNextt = true;
                                }
                            }
                        }
                    }

                    // Stops before the assignment below, so m_PrevStepNo isn't overwritten with
                    // the step just chosen as next.
                    if (isScopePrev)
                        if (isScopeNextt)
                            break;

                    // Reaching the last entry makes it next.
                    if (m_OldPosToStep.Count - 1 == count)
                    {
                        m_NextStepNo = kvp.Value;

                        break;
                    }

                    // Any entry passed without choosing next becomes the previous step.
                    m_PrevStepNo = kvp.Value;

                    count++;
                }
            }

            this.OnCurrentCellMovedEvent(e);
        }

        /// <summary>
        /// Merges cells for the grid. Displayed positions with no cache position, the blank rows,
        /// are never merged. In the title row the mode selection combo spans from
        /// Mode_Selection_Combo_Left to Mede_Selection_Combo_Right; in the body, statement and PI
        /// statement rows span to the last column, and the general cell rule runs last, so its
        /// range replaces an earlier one when it applies. Any exception is caught and ignored.
        /// </summary>
        internal override void OnQueryCoveredRange(object sender, GridQueryCoveredRangeEventArgs e)
        {
            try
            {
                GridPos gridPos1 = new GridPos(e.ColIndex, e.RowIndex);

                if (!m_NewPosToOldPos.ContainsKey(gridPos1))
                    return;

                if (ROW_TITLECELL == e.RowIndex)
                {
                    if (LadderEditorDefine.Mode_Selection_Combo_Left <= e.ColIndex && LadderEditorDefine.Mede_Selection_Combo_Right >= e.ColIndex)
                    {
                        e.Range = GridRangeInfo.Cells(e.RowIndex, LadderEditorDefine.Mode_Selection_Combo_Left, e.RowIndex, LadderEditorDefine.Mede_Selection_Combo_Right);

                        e.Handled = true;

                        return;
                    }
                }

                if (ROW_TITLECELL < e.RowIndex && COL_TITLECELL < e.ColIndex)
                {
                    // Row and column tests use the cache position; the range itself is set in
                    // displayed coordinates.
                    GridPos gridPos = m_NewPosToOldPos[gridPos1];

                    if (COL_POINTER_STATEMENT_CELL == gridPos.Col)
                        this.setStatementCoveredRange(sender, e);

                    if (COL_PISTATEMENTCELL == gridPos.Col)
                        this.setPIStatementCoveredRange(sender, e);

                    this.setCurrentCellCovertRange(sender, e);
                }
            }
            catch { }
        }

        /// <summary>
        /// When the cache holds a StatementViewCell at COL_GRID_POINTER_STATEMENT_CELL of this row,
        /// the displayed row is merged from COL_POINTER_STATEMENT_CELL to the last column.
        /// </summary>
        private void setStatementCoveredRange(object sender, GridQueryCoveredRangeEventArgs e)
        {
            GridPos gridPos1 = new GridPos(e.ColIndex, e.RowIndex);

            if (!m_NewPosToOldPos.ContainsKey(gridPos1))
                return;

            GridPos gridPos = m_NewPosToOldPos[gridPos1];

            LDEditorGridControl ctrl = (LDEditorGridControl)sender;

            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(ctrl.LDEditorGridControlID);

            ViewCell viewCell = null;

                viewCell = this.GetViewCellComparison(new GridPos(COL_GRID_POINTER_STATEMENT_CELL, gridPos.Row));

            if (null != viewCell)
            {
                if (viewCell is StatementViewCell && COL_POINTER_STATEMENT_CELL <= e.ColIndex)
                {
                    e.Range = GridRangeInfo.Cells(e.RowIndex, COL_POINTER_STATEMENT_CELL, e.RowIndex, GridModel.GetColCount());

                    e.Handled = true;

                    return;
                }
            }
        }

        /// <summary>
        /// When the cache holds a PIStatementViewCell at COL_GRID_PISTATEMENTCELL of this row, the
        /// displayed row is merged from COL_PISTATEMENTCELL to the last column.
        /// </summary>
        private void setPIStatementCoveredRange(object sender, GridQueryCoveredRangeEventArgs e)
        {
            GridPos gridPos1 = new GridPos(e.ColIndex, e.RowIndex);

            if (!m_NewPosToOldPos.ContainsKey(gridPos1))
                return;

            GridPos gridPos = m_NewPosToOldPos[gridPos1];

            LDEditorGridControl ctrl = (LDEditorGridControl)sender;

            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(ctrl.LDEditorGridControlID);

            ViewCell viewCell = null;

                viewCell = this.GetViewCellComparison(new GridPos(COL_GRID_PISTATEMENTCELL, gridPos.Row));

            if (null != viewCell)
            {
                if (viewCell is PIStatementViewCell && COL_PISTATEMENTCELL <= e.ColIndex)
                {
                    e.Range = GridRangeInfo.Cells(e.RowIndex, COL_PISTATEMENTCELL, e.RowIndex, GridModel.GetColCount());

                    e.Handled = true; 
                }
            }        
        }

        /// <summary>
        /// Range for the cell itself, built around e's row and column: a note spans to the last
        /// column; a hidden cell reaches back to the cell hiding it through its spans, so TopSpan
        /// 1, LeftSpan 2, BottomSpan 0 and RightSpan 1 at row 10, column 5 give rows 9 to 10 and
        /// columns 3 to 6. POU and Ist cells, and any other cell larger than 1 by 1, extend down
        /// and right by their Dimension.
        /// </summary>
        private void setCurrentCellCovertRange(object sender, GridQueryCoveredRangeEventArgs e)
        {
            GridPos gridPos1 = new GridPos(e.ColIndex, e.RowIndex);

            if (!m_NewPosToOldPos.ContainsKey(gridPos1))
                return;

            GridPos gridPos = m_NewPosToOldPos[gridPos1];

            LDEditorGridControl ctrl = (LDEditorGridControl)sender;

            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(ctrl.LDEditorGridControlID);

            ViewCell viewCell = null;

                viewCell = this.GetViewCellComparison(gridPos);

            if (viewCell is NoteViewCell)
            {
                e.Range = GridRangeInfo.Cells(e.RowIndex, e.ColIndex, e.RowIndex, GridModel.GetColCount());

                e.Handled = true;

                return;
            }
            else if (viewCell is HiddenViewCell)
            {
                HiddenViewCell hCell = (HiddenViewCell)viewCell;

                e.Range = GridRangeInfo.Cells(e.RowIndex - hCell.TopSpan, e.ColIndex - hCell.LeftSpan, e.RowIndex + hCell.BottomSpan, e.ColIndex + hCell.RightSpan);

                e.Handled = true;

                return;
            }
            else if (viewCell is PouViewCell || viewCell is IstViewCell)
            {
                if (viewCell != null)
                {
                    e.Range = GridRangeInfo.Cells(e.RowIndex, e.ColIndex, e.RowIndex + (viewCell.Dimension.RowSize - 1), e.ColIndex + (viewCell.Dimension.ColSize - 1));

                    e.Handled = true;

                    return;
                }
            }

            if (null != viewCell)
            {
                if (1 < viewCell.Dimension.ColSize || 1 < viewCell.Dimension.RowSize)
                {
                    e.Range = GridRangeInfo.Cells(e.RowIndex, e.ColIndex, e.RowIndex + (viewCell.Dimension.RowSize - 1), e.ColIndex + (viewCell.Dimension.ColSize - 1));

                    e.Handled = true;
                }
            }
        }

        internal override void OnActivateToolTip(object sender, GridActivateToolTipEventArgs e)
        {
        }

        /// <summary>
        /// The requested mode and isInitialize are ignored: every call puts the grids in the
        /// comparison state. Only OutOfMemoryException is caught and shown; other exceptions reach
        /// the caller.
        /// </summary>
        public override void SetState(LDEditorGridControl grid, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE type, bool isInitialize)
        {
            try
            {
                ComparisonState(grid);
            }
            catch (OutOfMemoryException outOfMemoryEx)
            {
                LDEditorErrorMessage.ShowErrorMessage(outOfMemoryEx);
            }
        }

        /// <summary>
        /// Every pane gets a comparison state command and the Office2003 visual style, and the
        /// model gets the comparison renderer built from its font colour and options.
        /// </summary>
        private void ComparisonState(LDEditorGridControl grid)
        {
            SetAllGridStateCommandandSkin(new ComparisonStateCommand(this.GridModel.GetProcessor()), grid, GridVisualStyles.Office2003);

            this.GridModel.SetRenderer(new LDComparisonStateRenderer(this.GridModel.FontColor, this.GridModel.Option, this.GridModel.LdBodyOption));
        }

        /// <summary>
        /// Applies one command instance and skin to each ladder grid pane of the splitter, and to
        /// grid as well when it isn't among those panes.
        /// </summary>
        private void SetAllGridStateCommandandSkin(StateCommandBase command, LDEditorGridControl grid, GridVisualStyles skin)
        {
            bool isSetting = false;
            for (int rowIndex = 0; rowIndex < this.m_splitterControl.RowCount; rowIndex++)
            {
                for (int colIndex = 0; colIndex < this.m_splitterControl.ColumnCount; colIndex++)
                {
                    if (this.m_splitterControl.GetPaneInternal(rowIndex, colIndex) is LDEditorGridControl)
                    {
                        LDEditorGridControl SetCtrl = (LDEditorGridControl)this.m_splitterControl.GetPaneInternal(rowIndex, colIndex);

                        SetCtrl.SetStateCommand(command);

                        SetCtrl.GridVisualStyles = skin;

                        if (grid == SetCtrl)
                        {
                            isSetting = true;
                        }
                    }
                }
            }
            if (!isSetting)
            {
                grid.SetStateCommand(command);

                grid.GridVisualStyles = skin;
            }
        }

        /// <summary>
        /// Row heights for the comparison grid, first match wins: a folded row or a row of a
        /// matching block gets 0, a blank row its stored height, and a body row the height of its
        /// cached content. Content heights are also written to GridModel.RowHeightDictionary. Other
        /// senders and the title rows are left to the grid, an unmapped body row is marked handled
        /// with its size untouched, and exceptions are swallowed.
        /// </summary>
        internal override void OnQueryRowHeight(object sender, GridRowColSizeEventArgs e)
        {
            try
            {
                if (!(sender is LDEditorGridControlComparison))
                {
                    return;
                }

                // Folded rows collapse to 0 before any other rule, including blank rows.
                if (((LDEditorGridControl)sender).EditorGridModel.IsCloseRow(e.Index))
                {
                    e.Size = 0;

                    e.Handled = true;
                }
                else if (IsMachingGridRow(e.Index))
                {
                    e.Size = 0;

                    e.Handled = true;
                }
                else if (m_BlankRowHeigth.ContainsKey(e.Index))
                {
                    e.Handled = true;

                    e.Size = m_BlankRowHeigth[e.Index];
                }
                else if (ROW_TITLECELL < e.Index)
                {
                    e.Handled = true;

                    // Both positions start at the displayed row e.Index; only gridPosNew is
                    // replaced by its cache position, so gridPosOld.Row stays e.Index and is the
                    // key used for RowHeightDictionary.
                    GridPos gridPosOld = new GridPos(LadderEditorDefine.COL_BUS_LINE_RIGHT - LadderEditorDefine.COL_OFFSET, e.Index);

                    GridPos gridPosNew = new GridPos(LadderEditorDefine.COL_BUS_LINE_RIGHT - LadderEditorDefine.COL_OFFSET, e.Index);

                    if (m_NewPosToOldPos.ContainsKey(gridPosNew))
                    {
                        gridPosNew = m_NewPosToOldPos[gridPosNew];
                    }
                    else
                        return;

                    LDEditorGridControl ctrl = (LDEditorGridControl)sender;

                    LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(ctrl.LDEditorGridControlID);

                    // POU cells are detected at the column midway between COL_GRID_PISTATEMENTCELL
                    // and the last column, shifted by COL_OFFSET.
                    ViewCell gridViewCell = this.GetViewCellComparison(new GridPos(((this.GridModel.GetColCount() - COL_GRID_PISTATEMENTCELL) / 2 + COL_GRID_PISTATEMENTCELL) + LadderEditorDefine.COL_OFFSET, gridPosNew.Row));

                    if (gridViewCell is HiddenViewCell)
                    {
                        HiddenViewCell hiddenViewCell = gridViewCell as HiddenViewCell;

                        if (hiddenViewCell.HiddenBy is PouCell)
                        {
                            this.OnQueryRowHeightForPouCell(sender, e, ctrl, hiddenViewCell);

                            this.GridModel.RowHeightDictionary[gridPosOld.Row] = e.Size;

                            return;
                        }
                    }

                    // Ist cells are detected at the last column less one, shifted by COL_OFFSET,
                    // and set a fixed height of 200.
                    ViewCell gridViewCellIst = this.GetViewCellComparison(new GridPos(this.GridModel.GetColCount() - 1 + LadderEditorDefine.COL_OFFSET, gridPosNew.Row));

                    if (gridViewCellIst is HiddenViewCell && (gridViewCellIst as HiddenViewCell).HiddenBy is IstCell)
                    {
                        e.Size = 200;

                        this.GridModel.RowHeightDictionary[gridPosOld.Row] = e.Size;

                        return;
                    }

                    GridPos gridPosRemarks = new GridPos(COL_GRID_POINTER_STATEMENT_CELL + LadderEditorDefine.COL_OFFSET, gridPosNew.Row);

                    ViewCell gridViewCellRemarks = this.GetViewCellComparison(gridPosRemarks);

                    if (gridViewCellRemarks != null && gridViewCellRemarks is StatementViewCell)
                    {
                        StatementViewCell dataStatementViewCell = gridViewCellRemarks as StatementViewCell;

                        e.Size = this.GridModel.GetStatementNoteRowHeight(dataStatementViewCell.Text);

                        this.GridModel.RowHeightDictionary[gridPosOld.Row] = e.Size;

                        return;
                    }

                    GridPos gridPosPiRemarks = new GridPos(COL_GRID_PISTATEMENTCELL + LadderEditorDefine.COL_OFFSET, gridPosNew.Row);

                    ViewCell gridViewCellPiRemarks = this.GetViewCellComparison(gridPosPiRemarks);

                    if (gridViewCellPiRemarks != null && gridViewCellPiRemarks is PIStatementViewCell)
                    {
                        PIStatementViewCell dataStatementViewCell = gridViewCellPiRemarks as PIStatementViewCell;

                        e.Size = this.GridModel.GetStatementNoteRowHeight(dataStatementViewCell.Text);

                        this.GridModel.RowHeightDictionary[gridPosOld.Row] = e.Size;

                        return;
                    }

                    // Fallback: note height, with the folded state of the next displayed row, plus
                    // the monitor height for non-note cells.
                    ViewCell viewCellNote = this.GetViewCellComparison(new GridPos(this.GridModel.GetColCount(), gridPosNew.Row));

                    e.Size = this.GridModel.GetNoteCellRowHeight(viewCellNote, this.GridModel.IsCloseRow(gridPosOld.Row + 1));

                    if (!this.GridModel.CheckNoteCell(viewCellNote))
                    {
                        e.Size += this.GridModel.GetMonitorCellRowHeight(gridPosOld.Row, ctrl.LDEditorGridControlID);
                    }

                    this.GridModel.RowHeightDictionary[gridPosOld.Row] = e.Size;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets e.Size for a row covered by a function or function block cell, as
        /// GetRowHeightForPouCell does, but reading the block from the displayed row e.Index. The
        /// cached cell comes through m_NewPosToOldPos, whose indexer throws for an unmapped
        /// position. When no block owns e.Index, e.Size is left as it was.
        /// </summary>
        internal override void OnQueryRowHeightForPouCell(object sender, GridRowColSizeEventArgs e, LDEditorGridControl gridCtrl, HiddenViewCell hiddenViewCell)
        {
            GridPos oldPos = m_NewPosToOldPos[new GridPos((this.GridModel.GetColCount() - LadderEditorDefine.COL_OFFSET), e.Index)];

            LDEditorGridControl ctrl = (LDEditorGridControl)sender;

            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(ctrl.LDEditorGridControlID);

            ViewCell viewCell = null;

            viewCell = this.GetViewCellComparison(oldPos);

            if (ldViewModel.GetLadderBlockID(e.Index) == null)
            {
                return;
            }

            int ldBlockRowCntCurBlock = ldViewModel.GetLadderBlockRowCount(ldViewModel.GetLadderBlockID(e.Index)) - 1;

            Id blockId = ldViewModel.GetLadderBlockID( e.Index - LadderEditorDefine.ROW_OFFSET);

            LadderBlockGrid block = ldViewModel.LadderModel.GetLadderBlock (blockId);

            bool bIsExistPIStatementRow = false;

            if (ldViewModel.GetViewCell(blockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, 0)) is PIStatementViewCell)
            {
                bIsExistPIStatementRow = true;
            }

            if (hiddenViewCell.HiddenBy is FunctionBlockCell)
            {
                e.Size = this.GridModel.GetFBCellRowHeight(viewCell, hiddenViewCell.TopSpan, ldBlockRowCntCurBlock, ((FunctionBlockCell)hiddenViewCell.HiddenBy).PublicVars.Count(), bIsExistPIStatementRow);
            }
            else
            {
                e.Size = this.GridModel.GetFunCellRowHeight(viewCell, hiddenViewCell.TopSpan, ldBlockRowCntCurBlock);
            }

            e.Size += (int)this.GridModel.GetMonitorPouCellRowHeight(e.Index, viewCell, hiddenViewCell.TopSpan, ldBlockRowCntCurBlock, ldViewModel, this.Monitoring, bIsExistPIStatementRow);
        }

        /// <summary>
        /// The title column width comes from the model, the bookmark column is hidden with width 0,
        /// and the hidden-cell column width comes from the model; other columns are left unhandled.
        /// </summary>
        internal override void OnQueryColWidth(object sender, GridRowColSizeEventArgs e)
        {
            if (COL_TITLECELL == e.Index)
            {
                LDEditorGridControl ctrl = (LDEditorGridControl)sender;

                e.Size = this.GridModel.GetColWidthTitleCell(m_ldEditorGridControlComparison.LDEditorGridControlID);

                e.Handled = true;
            }
            else if (COL_BOOKMARKCELL == e.Index)
            {
                e.Size = 0;

                e.Handled = true;
            }
            else if (COL_HIDDEN_CELL == e.Index)
            {
                e.Size = this.GridModel.GetColWidthHiddenCell();

                e.Handled = true;
            }
        }

        /// <summary>
        /// Supplies each cell's style. Title row and column get headers, with the left cell of the
        /// mode combo disabled. A body position is turned into its cache position: the hidden and
        /// bookmark columns show the outline icon when a block owns the row, other columns are
        /// styled from the cached cell, then folding and step data are set. Positions with no cache
        /// entry are blank rows and draw the shared blank cell. Exceptions are swallowed.
        /// </summary>
        internal override void OnQueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            if (0 > e.RowIndex)
            {
                return;
            }

            if (0 > e.ColIndex)
            {
                return;
            }

            LDEditorGridControl ctrl = (LDEditorGridControl)sender;

            GridPos gridPos1 = new GridPos(e.ColIndex, e.RowIndex);

            try
            {

                if (ROW_TITLECELL == e.RowIndex || COL_TITLECELL == e.ColIndex)
                {
                    SetTitleRowColHead(ctrl, e.RowIndex, e.ColIndex, e.Style);

                    e.Handled = true;

                    if (e.RowIndex == ROW_TITLECELL && e.ColIndex == LadderEditorDefine.Mode_Selection_Combo_Left)
                    {
                        e.Style.Enabled = false;
                    }
                }
                else
                {
                    LadderViewModel viewModel = this.GridModel.GetLadderViewModel(m_ldEditorGridControlComparison.LDEditorGridControlID);

                    if (m_NewPosToOldPos.ContainsKey(gridPos1))
                    {
                        GridPos gridPos = m_NewPosToOldPos[gridPos1];

                        if (COL_HIDDEN_CELL == gridPos.Col || COL_BOOKMARKCELL == gridPos.Col)
                        {
                            // The block is looked up by displayed row, the outline icon is placed
                            // by cache row and column.
                            Id ladderBlockId = viewModel.GetLadderBlockID(gridPos1.Row);

                            if (null != ladderBlockId)
                            {
                                this.SetOutlineIcon(gridPos.Row, gridPos.Col, e.Style, viewModel, ctrl);
                            }

                            e.Handled = true;

                            return;
                        }
                        else
                        {
                            LDEditorGridControl ldEditorGridCtrl = this.m_ldEditorGridControlComparison;

                            ViewCell viewCell = null;

                            viewCell = this.GetViewCellComparison(gridPos);

                            if (viewCell is IstViewCell)
                            {
                                // The grid's Ist control is refreshed each time a cell holding an
                                // Ist cell is queried.
                                m_ldEditorGridControlComparison.RefreshIstControl();
                            }

                            if (viewCell != null)
                            {
                                Syncfusion.Windows.Forms.Grid.GridRangeInfo coveredRange = null;

                                // Width is the column's own width unless the position lies in a
                                // covered range, then the total width of the range's columns.
                                int iWidth = ctrl.ColWidths[gridPos.Col];;

                                ctrl.CoveredRanges.Find(gridPos.Row, gridPos.Col, out coveredRange);

                                if (coveredRange != null)
                                {
                                   iWidth = ctrl.ColWidths.GetTotal(coveredRange.Left, coveredRange.Right);
                                }

                                SetNormalCell(viewCell, e.Style, iWidth);

                                SetFoldingStates(sender, viewCell, e.RowIndex, viewModel);

                                if (e.Style.CellValue is StepNoViewCell)
                                {
                                    // The step cell is filled from the cache row, which
                                    // GetCellBlockData maps back through m_OldPosToNewPos.
                                    SetStepViewCell(sender, (StepNoViewCell)(e.Style.CellValue), gridPos.Row);
                                }
                            }
                        }
                    }
                    else
                    {
                        (m_BlankViewCell as BlankViewCell).Comparison = true;

                        // Blank rows use the shared blank cell flagged for comparison and the
                        // column's own width.
                        SetNormalCell(m_BlankViewCell, e.Style, ctrl.ColWidths[gridPos1.Col]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Counts the header rows at the top of a block: 1 for a PI statement cell in the first
        /// row, plus 1 for a note cell, or a cell hidden by a note, in the row after those, unless
        /// the block is a POU whose row there holds a function or function block cell. A block with
        /// both a PI statement and a note that isn't a POU gives 2.
        /// </summary>
        internal override int GetNotePiStatementRow(LadderViewModel ldViewModel, GridModelCommon.BlockGridRowInfo rowInfo, LDEditorGridControl grid, Id blockId)
        {
            int retNum = 0;

            ViewCell curCell;

                curCell = this.GetViewCellComparison(new GridPos(COL_PISTATEMENTCELL, rowInfo.Top + LadderEditorDefine.ROW_OFFSET));

            if (curCell is PIStatementViewCell)
            {
                retNum++;
            }

            bool isFB = false;

            if (ldViewModel.LadderModel.GetLadderBlock(blockId) is PouCompositeGrid)
            {
                for (int cC = 0; cC < this.GridModel.GetColCount(); cC++)
                {
                    var viewCell = this.GetViewCellComparison(new GridPos(cC, rowInfo.Top + retNum + LadderEditorDefine.ROW_OFFSET));

                    if (viewCell != null)
                    {
                        if (viewCell is FunctionBlockViewCell || viewCell is FunctionViewCell)
                        {
                            isFB = true;

                            break;
                        }
                    }
                }
            }

            ViewCell noteCell = null;

            noteCell = this.GetViewCellComparison(new GridPos(this.GridModel.GetColCount(), rowInfo.Top + retNum + LadderEditorDefine.ROW_OFFSET));

            if (noteCell is NoteViewCell || (noteCell is HiddenViewCell && ((HiddenViewCell)noteCell).HiddenBy is NoteCell))
            {
                if (!isFB)
                {
                    retNum++;
                }
            }

            return retNum;
        }

        /// <summary>
        /// Places a row within its block for the step column. The row is mapped through column 4 of
        /// m_OldPosToNewPos to find the block, whose row range is cached in m_dicRowInfo. Counting
        /// from the first row after the header rows: TOP there, END at Bottom, MEDIUM between, and
        /// NONE for header rows or when one content row is all there is. With Top 10, Bottom 14 and
        /// one header row, offset-free rows 11, 12 to 13 and 14 give TOP, MEDIUM and END, and row
        /// 10 gives NONE.
        /// </summary>
        internal override CellBlockData GetCellBlockData(int rowIndex, LadderViewModel ldViewModel, LDEditorGridControl grid)
        {
            // The indexer throws KeyNotFoundException when column 4 of this row has no entry.
            GridPos newPos = m_OldPosToNewPos[new GridPos(4, rowIndex)];

            var blockId = ldViewModel.GetLadderBlockID(newPos.Row);

            GridModelCommon.BlockGridRowInfo rowInfo = null;

            if (m_dicRowInfo.ContainsKey(blockId))
            {
                rowInfo = m_dicRowInfo[blockId];
            }
            else
            {
                rowInfo = ldViewModel.GetLadderBlockRow(blockId);

                m_dicRowInfo.Add(blockId,rowInfo);
            }

            int returnNum = GetNotePiStatementRow(ldViewModel, rowInfo, grid, blockId);

            // Only one row after the header rows: the block has no top, middle or end to mark.
            if (rowInfo.Top + returnNum == rowInfo.Bottom)
            {
                return CellBlockData.NONE;
            }

            if (rowIndex - LadderEditorDefine.ROW_OFFSET == rowInfo.Top + returnNum)
            {
                return CellBlockData.TOP;
            }
            else if (rowIndex - LadderEditorDefine.ROW_OFFSET == rowInfo.Bottom)
            {
                return CellBlockData.END;
            }
            else if (rowIndex - LadderEditorDefine.ROW_OFFSET > rowInfo.Top + returnNum &&
                     rowIndex - LadderEditorDefine.ROW_OFFSET < rowInfo.Bottom)
            {
                return CellBlockData.MEDIUM;
            }

            return CellBlockData.NONE;
        }

        /// <summary>
        /// Fills a step number cell: the step from the platform adapter when the cell is translated
        /// and the body has a parent POU, otherwise Undefined_step. Rows placed as NONE in a block
        /// with more than one content row also get Undefined_step. isSelectedBlock marks cells of
        /// the block that owns the grid's current row.
        /// </summary>
        protected override void SetStepViewCell(object sender, StepNoViewCell stepNoCell, int rowIndex)
        {
            if (!(sender is LDEditorGridControlComparison))
            {
                return;
            }

            GridPos newPos = m_OldPosToNewPos[new GridPos(4, rowIndex)];

            LDEditorGridControl ctrl = (LDEditorGridControl)sender;

            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(ctrl.LDEditorGridControlID);

            var ladderblockId = ldViewModel.GetLadderBlockID(newPos.Row);

            var curLadderBlockID = ldViewModel.GetLadderBlockID(ctrl.CurrentCell.RowIndex);

            ulong pouId = this.GridModel.PlatformAdapter.GetParentPouId(this.GridModel.LdBodyId);

            if (stepNoCell.IsTranslated)
            {
                // With no parent POU the step number is left as it was.
                if (pouId != 0)
                {
                    stepNoCell.StepNo = this.GridModel.PlatformAdapter.GetStepNo(pouId, ladderblockId);
                }
            }
            else
            {
                stepNoCell.StepNo = LadderEditorDefine.Undefined_step;
            }

            stepNoCell.Blockdata = this.GetCellBlockData(rowIndex, ldViewModel, ctrl);

            GridModelCommon.BlockGridRowInfo rowInfo = ldViewModel.GetLadderBlockRow(ladderblockId);

            int returnNum = GetNotePiStatementRow(ldViewModel, rowInfo, ctrl, curLadderBlockID);

            if (CellBlockData.NONE == stepNoCell.Blockdata && (1 < ldViewModel.GetLadderBlockRowCount(ladderblockId) - returnNum))
            {
                stepNoCell.StepNo = LadderEditorDefine.Undefined_step;
            }

            if (ladderblockId.Equals(curLadderBlockID))
            {
                stepNoCell.isSelectedBlock = true;
            }
            else
            {
                stepNoCell.isSelectedBlock = false;
            }
        }

        /// <summary>
        /// Folds (showflag true) or unfolds a block or a run of blank rows, then recounts rows and
        /// rebuilds the position maps. With a block, its rows are closed through the set overload,
        /// and for a matching block the blank rows in SetRows go to height 0 or back to their saved
        /// height. Without a block, rows after RowIndex up to RowIndex + RowCount - 1 change the
        /// same way: RowIndex 10 and RowCount 4 touch rows 11 to 13. Restoring reads
        /// m_BlankRowHeigth_Back, so each such row must be there.
        /// </summary>
        public void OnFoldingGrid(Id currentBlockId, int RowIndex, bool showflag,int RowCount,bool bMachBlock,HashSet<int> SetRows)
        {
            if (null != currentBlockId)
            {
                HashSet<Id> hashsetBlockId = new HashSet<Id>() { currentBlockId };

                this.OnFoldingGrid(hashsetBlockId, showflag);

                if (bMachBlock)
                {
                    if (showflag)
                    {
                        foreach (int Row in SetRows)
                        {
                            m_BlankRowHeigth[Row] = 0;
                        }
                    }
                    else
                    {
                        foreach (int Row in SetRows)
                        {
                            m_BlankRowHeigth[Row] = m_BlankRowHeigth_Back[Row];
                        }
                    }
                }

            }
            else
            {
                int endMinusOne = RowIndex + RowCount;

                if (showflag)
                { 
                    for (int i = RowIndex + 1; i < endMinusOne; i++)
                    {
                        m_BlankRowHeigth[i] = 0;
                    }
                }
                else
                {
                    for (int i = RowIndex + 1; i < endMinusOne; i++)
                    {
                        m_BlankRowHeigth[i] = m_BlankRowHeigth_Back[i];
                    }
                }
            }

            // m_iRowCount is reset to the model count before AdjustmentViewCellDictionary adds the
            // blank rows back onto it.
            m_iRowCount = this.GridModel.GetRowCount(this.GridModel.GetLadderViewModel(m_ldEditorGridControlComparison.LDEditorGridControlID));

            this.AdjustmentViewCellDictionary();
        }

        /// <summary>
        /// Marks the displayed rows of each given block as matching so OnQueryRowHeight hides them.
        /// A block's start is its cache row Top + ROW_OFFSET at column 2, turned into a displayed
        /// row; if that position isn't mapped, the start from the previous block, or 0 for the
        /// first, is used. Rows from start to start + Bottom - Top are marked, so start 30 with
        /// span 3 marks rows 30 to 33.
        /// </summary>
        public void SetMachingGrid(HashSet<Id> Blocks)
        {
            m_matchRow.Clear();
            int nStart = 0;
            int nBlockRow = 0;

            LadderViewModel viewModel = this.GridModel.GetLadderViewModel(m_ldEditorGridControlComparison.LDEditorGridControlID);

            foreach (Id blockId in Blocks)
            {
                GridModelCommon.BlockGridRowInfo rowInfo = viewModel.GetLadderBlockRow(blockId);
                if (m_OldPosToNewPos.ContainsKey(new GridPos(2, rowInfo.Top + LadderEditorDefine.ROW_OFFSET)))
                {
                    nStart = m_OldPosToNewPos[new GridPos(2, rowInfo.Top + LadderEditorDefine.ROW_OFFSET)].Row;
                }
                nBlockRow = rowInfo.Bottom - rowInfo.Top;

                for(int i=nStart; i <= nStart+nBlockRow; i++)
                {
                    m_matchRow[i] = true;
                }
            }
        }
        /// <summary>
        /// True only for rows that SetMachingGrid marked.
        /// </summary>
        public bool IsMachingGridRow(int rowIndex)
        {
            if (m_matchRow.ContainsKey(rowIndex) && m_matchRow[rowIndex])
                return true;
            return false;
        }

        /// <summary>
        /// Adds (showflag true) or removes the rows of each multi-row block in the model's closed
        /// row list, from the displayed start plus the header rows and ROW_OFFSET up to start +
        /// Bottom - Top. Single-row blocks are skipped, and the start is found as in
        /// SetMachingGrid. With start 20, span 3 and one header row, the range is 21 + ROW_OFFSET
        /// to 23.
        /// </summary>
        public void OnFoldingGrid(HashSet<Id> srcMachBlocks, bool showflag)
        {
            LadderViewModel viewModel = this.GridModel.GetLadderViewModel(m_ldEditorGridControlComparison.LDEditorGridControlID);
            int nStart = 0;
            int nBlockRow = 0;
            foreach (Id blockId in srcMachBlocks)
            {
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.BlockGridRowInfo rowInfo = viewModel.GetLadderBlockRow(blockId);
                if (rowInfo.Top != rowInfo.Bottom)
                {
                    nBlockRow = rowInfo.Bottom - rowInfo.Top;
                    int retNum = GetNotePiStatementRow(viewModel, rowInfo, this.m_ldEditorGridControlComparison, blockId);

                    if (m_OldPosToNewPos.ContainsKey(new GridPos(2, rowInfo.Top + LadderEditorDefine.ROW_OFFSET)))
                    {
                        nStart = m_OldPosToNewPos[new GridPos(2, rowInfo.Top + LadderEditorDefine.ROW_OFFSET)].Row;
                    }

                    if (showflag)
                    {
                        this.GridControl.EditorGridModel.AddCloseRowList(nStart + retNum + LadderEditorDefine.ROW_OFFSET, nStart + nBlockRow);
                    }
                    else
                    {
                        this.GridControl.EditorGridModel.DeleteCloseRowList(nStart + retNum + LadderEditorDefine.ROW_OFFSET, nStart + nBlockRow);
                    }
                }

            }
        }

        /// <summary>
        /// Rebuilds m_OldPosToNewPos from m_BlankRowPos, then the inverse map, and hands both to a
        /// PlatformAdapterComparison. Insertion points are applied in ascending order with a
        /// running total: every position at or below an insertion row moves down by all rows
        /// inserted so far, and the rest keep their earlier shift. With {5: 2, 10: 3}, row 3 stays
        /// 3, row 7 becomes 9, row 12 becomes 17, and m_iRowCount grows by 5.
        /// </summary>
        private void AdjustmentViewCellDictionary()
        {
            if (0 != m_BlankRowPos.Count())
            {
                int fromTop = 0;

                foreach (KeyValuePair<int, int> blankRowInfo in m_BlankRowPos)
                {
                    Dictionary<GridPos, GridPos> oldPosToNewPosCache = new Dictionary<GridPos, GridPos>();

                    Dictionary<int, int> blankRowCache = new Dictionary<int, int>();

                    m_iRowCount = m_iRowCount + blankRowInfo.Value;

                    fromTop = fromTop + blankRowInfo.Value;

                    foreach (KeyValuePair<GridPos, GridPos> kvp in m_OldPosToNewPos)
                    {
                        var key = kvp.Key;

                        if (blankRowInfo.Key <= key.Row)
                        {
                            // The shift is computed from the cache row, not from the earlier
                            // value, so a running total replaces rather than adds to the previous
                            // shift.
                            oldPosToNewPosCache[key] = new GridPos(key.Col, key.Row + fromTop);
                        }
                        else
                        {
                            oldPosToNewPosCache[key] = kvp.Value;
                        }
                    }

                    m_OldPosToNewPos = oldPosToNewPosCache;
                }
            }
            else
            {
                // Without insertions every position maps to itself again, undoing any earlier
                // shift.
                Dictionary<GridPos, GridPos> oldPosToNewPosCache = new Dictionary<GridPos, GridPos>();

                foreach (KeyValuePair<GridPos, GridPos> kvp in m_OldPosToNewPos)
                {
                    oldPosToNewPosCache.Add(kvp.Key, kvp.Key);
                }

                m_OldPosToNewPos = oldPosToNewPosCache;
            }

            // Add throws on two cache positions sharing a displayed position; the shift grows with
            // the row, so rows stay distinct.
            m_NewPosToOldPos.Clear();

            foreach (KeyValuePair<GridPos, GridPos> kvp in m_OldPosToNewPos)
            {
                m_NewPosToOldPos.Add(kvp.Value, kvp.Key);
            }

            if (this.GridModel.PlatformAdapter is PlatformAdapterComparison)
            {
                (this.GridModel.PlatformAdapter as PlatformAdapterComparison).SetPosMap(m_NewPosToOldPos, m_OldPosToNewPos);
            }
        }
        internal override void SetEntityCallBack()
        {
        }

        protected override void OnSelectionChanging(object sender, GridSelectionChangingEventArgs e)
        {
        }

        internal override void OnUpdateViewModel(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the current cell to the position of jumpInfo; SetPos receives the position map and
        /// its non-null result is the target. m_ScrolledEvent isn't set here, so scroll events
        /// caused by this move still reach ScrollingEventHandler.
        /// </summary>
        public void FirstMoveTo(Dictionary<string, string> jumpInfo)
        {
            Id blockId = null;

            GridPos gridPos = GetJumpInfoToViewPos(ref blockId, ref jumpInfo);

            GridPos oldPos = m_ldEditorGridControlComparison.SetPos(blockId, gridPos, m_OldPosToNewPos);

            if (null != oldPos)
            {
                m_editorGridControl.CurrentCell.MoveTo(oldPos.Row, oldPos.Col);
            }
        }

        /// <summary>
        /// Does nothing while m_NextStepNo names no recorded step, as with -1.
        /// </summary>
        public void NextMove()
        {
            if (m_StepToOldPos.ContainsKey(m_NextStepNo))
            {
                this.MoveTo(m_StepToOldPos[m_NextStepNo]);
            }
        }

        /// <summary>
        /// Does nothing while m_PrevStepNo names no recorded step, as with -1.
        /// </summary>
        public void PrevMove()
        {
            if (m_StepToOldPos.ContainsKey(m_PrevStepNo))
            {
                this.MoveTo(m_StepToOldPos[m_PrevStepNo]);
            }
        }

        /// <summary>
        /// m_ScrolledEvent is true only around SetPos, so the scroll events it triggers are not
        /// raised again.
        /// </summary>
        public void MoveTo(Dictionary<string, string> jumpInfo)
        {
            m_ScrolledEvent = true;

            Id blockId = null;

            GridPos gridPos = GetJumpInfoToViewPos(ref blockId, ref jumpInfo);

            m_ldEditorGridControlComparison.SetPos(blockId, gridPos, m_OldPosToNewPos);

            m_ScrolledEvent = false;
        }

        public void MoveTo(GridPos movePos)
        {
            m_ScrolledEvent = true;

            m_ldEditorGridControlComparison.SetPos(movePos);

            m_ScrolledEvent = false;
        }

        /// <summary>
        /// Turns jump info into a block id and a view position for that block, or null when no
        /// block remains after the NOP adjustment. Column -1 selects the statement column of that
        /// row. With notes shown, a note jump goes one row up; with statements shown, a PI
        /// statement jump goes to (COL_GRID_PISTATEMENTCELL, 0); an Ist jump goes to the grid's
        /// last column less COL_OFFSET. The body's position scope is removed on the way.
        /// </summary>
        private GridPos GetJumpInfoToViewPos(ref Id blockId, ref Dictionary<string, string> jumpInfo)
        {
            GridPos gridPos = null;

            JumpInfoTransrator.ToGridPos(jumpInfo, out blockId, out gridPos);

            GridModelCommon.BlockGridRowInfo blockGridRowInfo = this.GridModel.GetLadderViewModel(m_ldEditorGridControlComparison.LDEditorGridControlID).GetLadderBlockRow(blockId);

            this.GridModel.GetLadderViewModel(m_ldEditorGridControlComparison.LDEditorGridControlID).LadderModel.AdjustJumpBlockForNop(ref blockId, ref gridPos);

            if (null == blockId)
            {
                return null;
            }

            GridPos viewGridPos = null;

            if (-1 == gridPos.Col)
            {
                viewGridPos = new GridPos(COL_POINTER_STATEMENT_CELL - LadderEditorDefine.COL_OFFSET, gridPos.Row);
            }
            else
            {
                viewGridPos = this.GridModel.GetLadderViewModel(m_ldEditorGridControlComparison.LDEditorGridControlID).ConvertNormalModelPosToViewPos(blockId, gridPos);
            }

            this.GridModel.PlatformAdapter.RemovePosScope( this.GridModel.LdBodyId );

            if (this.GridModel.PlatformAdapter.LadderOptionAccessor.ShowNoteOption && JumpInfoTransrator.CheckNoteJumpInfo(jumpInfo))
            {
                viewGridPos = new GridPos(viewGridPos.Col, viewGridPos.Row - 1);
            }
            else if (this.GridModel.PlatformAdapter.LadderOptionAccessor.ShowStatementOption && JumpInfoTransrator.CheckPIStatementJumpInfo(jumpInfo))
            {
                viewGridPos = new GridPos(COL_GRID_PISTATEMENTCELL, 0);
            }
            else
            {
                if (JumpInfoTransrator.CheckIstJumpInfo(jumpInfo))
                {
                    viewGridPos = new GridPos(m_ldEditorGridControlComparison.ColCount - LadderEditorDefine.COL_OFFSET, viewGridPos.Row);
                }
            }
            
            return viewGridPos;
        }

        public event ScrollWindowEventHandler ScrollingEventHandler;

        /// <summary>
        /// Raises ScrollingEventHandler with this control as sender, whatever sender was passed in.
        /// </summary>
        public virtual void OnScrolledEvent(object sender, ScrollWindowEventArgs e)
        {
            if (null != ScrollingEventHandler)
            {
                ScrollingEventHandler(this, e);
            }
        }

        /// <summary>
        /// Does nothing; scroll notification goes out through OnTopRowChanged and OnLeftColChanged.
        /// </summary>
        protected override void OnScrolled(object sender, ScrollWindowEventArgs e)
        {
        }
        public override void SetStatusBar()
        {
        }

        /// <summary>
        /// Tells whether a row's block is folded, using the displayed row mapped from column 0. A
        /// NONE row checks the row after it, TOP and MEDIUM rows check their own row, and END rows
        /// always report false, as does any call while the active pane isn't the comparison grid.
        /// </summary>
        internal override bool GetIsCollapsed(int rowIndex, CellBlockData blockData)
        {
            bool bRet = false;

            if (!(this.m_splitterControl.ActivePane is LDEditorGridControlComparison))
            {
                return bRet;
            }

            var ctrl = this.m_splitterControl.ActivePane;

            GridPos newPos = m_OldPosToNewPos[new GridPos(0, rowIndex)];

            switch (blockData)
            {
                case CellBlockData.NONE:
                    bRet = this.GridModel.IsCloseRow(newPos.Row + 1);
                    break;

                case CellBlockData.TOP:
                case CellBlockData.MEDIUM:
                    bRet = this.GridModel.IsCloseRow(newPos.Row);
                    break;

                default:
                    break;
            }

            return bRet;
        }
        /// <summary>
        /// Sets IsFolding on a cell. Header rows are first moved to the block's first content row:
        /// the top row by the header count, and the second row by one when there are two headers.
        /// The cell then folds when that row, or inside the grid the row after it, is closed. Title
        /// rows, other senders and rows without a block are left alone.
        /// </summary>
        protected override void SetFoldingStates(object sender, ViewCell cell, int rowIndex, LadderViewModel ldViewModel)
        {
            if (ROW_TITLECELL >= rowIndex)
            {
                return;
            }

            if (!(sender is LDEditorGridControl))
            {
                return;
            }

            LDEditorGridControl ctrl = (LDEditorGridControl)sender;

            var ladderblockId = ldViewModel.GetLadderBlockID(rowIndex);

            if (ladderblockId == null)
            {
                return;
            }

            GridModelCommon.BlockGridRowInfo rowInfo = ldViewModel.GetLadderBlockRow(ladderblockId);

            int returnNum = GetNotePiStatementRow(ldViewModel, rowInfo, ctrl, ladderblockId);

            if (rowInfo.Top + LadderEditorDefine.ROW_OFFSET == rowIndex)
            {
                rowIndex = rowIndex + returnNum;
            }
            else if (2 == returnNum &&
                     rowInfo.Top + LadderEditorDefine.ROW_OFFSET + 1 == rowIndex)
            { 
                rowIndex = rowIndex + 1;
            }

            if (this.GridModel.IsCloseRow(rowIndex))
            {
                cell.IsFolding = true;
            }
            else if (ctrl.RowCount > rowIndex)
            {
                if (this.GridModel.IsCloseRow(rowIndex + 1))
                {
                    cell.IsFolding = true;
                }
                else
                {
                    cell.IsFolding = false;
                }
            }
            else
            {
                cell.IsFolding = false;
            }
        }

        /// <summary>
        /// Caches only the given blocks. After their row sizes are updated, row 0 and each block
        /// row are mapped to themselves, and each block's cells are read at block-relative
        /// positions and stored at grid positions shifted by COL_OFFSET and Top + ROW_OFFSET.
        /// Column 0 of each row is mapped, but no cell is stored for it. The view model must be a
        /// LadderViewModelComparison, and the cell table isn't emptied, so it must hold no rows at
        /// these positions.
        /// </summary>
        public void SetViewCell(HashSet<Id> blockId)
        {
            LadderViewModel ldViewModel = this.GridModel.GetLadderViewModel(m_ldEditorGridControlComparison.LDEditorGridControlID);

            (ldViewModel as LadderViewModelComparison).UpdateBlockRowSize(blockId.ToList());

            m_iRowCount = this.GridModel.GetRowCount(ldViewModel);

            m_iColCount = this.GridModel.GetColCount();

            m_dicRowInfo.Clear();
            
            this.m_OldPosToNewPos.Clear();

            this.m_NewPosToOldPos.Clear();

            // Title row: every column up to m_iColCount maps to itself so grid queries find it.
            for (int j = 0; j <= m_iColCount; j++)
            {
                GridPos gridPos = new GridPos(j, 0);

                m_OldPosToNewPos.Add(gridPos, gridPos);
            }

            foreach (Id ldBlockId in blockId)
            {
                int nRow = ldViewModel.GetLadderBlockRowCount(ldBlockId);

                int ntop = (ldViewModel as LadderViewModelComparison).GetLadderBlockRow(ldBlockId).Top;

                for (int i = 0; i < nRow; i++)
                {
                    for (int j = 0; j < m_iColCount; j++)
                    {
                        GridPos gridPos = new GridPos(j, i);

                        ViewCell viewCell = ldViewModel.GetViewCell(ldBlockId, gridPos);

                        int nCol = j + LadderEditorDefine.COL_OFFSET;

                        int nRows = i + ntop + LadderEditorDefine.ROW_OFFSET;

                        GridPos gPs = new GridPos(nCol, nRows);
                      
                        // Column 0 is mapped once per row, on the first column pass.
                        if (j == 0)
                        {
                            GridPos gridPosEx = new GridPos(0, nRows);

                            m_OldPosToNewPos.Add(gridPosEx, gridPosEx);
                        }

                        m_OldPosToNewPos.Add(gPs, gPs);

                        if (null != viewCell)
                        {
                            DataRow r1 = m_dtViewCell.NewRow();

                            r1[0] = nCol;

                            r1[1] = nRows;

                            r1[2] = viewCell;

                            m_dtViewCell.Rows.Add(r1);
                        }
                    }

                    Id blockId_ = ldViewModel.GetLadderBlockID(i + ntop + LadderEditorDefine.ROW_OFFSET);
                }
            }
        }

        /// <summary>
        /// Values GetBlockType returns as int, so the numbers themselves are the result: CIRCUIT is
        /// 0, the rest count up from 1 in the order shown, and NONE is fixed at 99.
        /// </summary>
        public enum BlockType : int
        {
            CIRCUIT = 0,
            STATEMENT,
            NOP,
            FB,
            END,
            FUN,
            STB,
            NONE = 99
        }
    }
}
