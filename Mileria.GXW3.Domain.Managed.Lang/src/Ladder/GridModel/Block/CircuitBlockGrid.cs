/*
 * Lays out a ladder circuit block as two grids side by side: a one-column pointer grid at block
 * column 0 and a flat grid of circuit cells. Block columns 1 and up map to flat columns shifted by
 * one, and the reported dimension adds that extra column. Every edit goes through
 * OnCircuitBlockEdited, which can reset the translation flags, drops the cached wrap-link and
 * parallel-row tables, and raises CircuitBlockEdited. Those tables are rebuilt on demand from the
 * SrcCell/DstCell pairs and connection marks in the flat grid. They are used to find which rows
 * continue or run in parallel with a given row. Allocate fills the flat grid from a circuit block
 * node and places the pointer cell below any note and PI statement rows.
 */
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
    /// <summary>
    /// circuit block grid
    /// </summary>
    public class CircuitBlockGrid : LadderBlockGrid
    {
        #region Fields

        /// <summary>
        /// circuit block
        /// </summary>
        public CircuitBlock CircuitBlock = new CircuitBlock();

        /// <summary>
        /// automatic translate set flag
        /// </summary>
        public bool AutomaticTranslateSet = true;

        /// <summary>
        /// pointer grid
        /// </summary>
        public PointerGrid PointerGrid = new PointerGrid();

        /// <summary>
        /// pointer position
        /// </summary>
        private GridPos pointerPos = new GridPos(0, 0);

        /// <summary>
        /// flat grid editor
        /// </summary>
        public FlatGridEditor FlatGridEditor = new FlatGridEditor(null);

        /// <summary>
        /// m_wrapLinkTable
        /// </summary>
        List<LinkedList<int>> m_wrapLinkTable;

        /// <summary>
        /// m_parallelRowList
        /// </summary>
        List<List<int>> m_parallelRowList;

        /// <summary>
        /// requested width
        /// </summary>
        int requestedWidth;

        #endregion

        #region Properties

        /// <summary>
        /// id
        /// </summary>
        public override Id Id { get => CircuitBlock.Id; set => CircuitBlock.Id = value; }

        /// <summary>
        /// flat grid
        /// </summary>
        private FlatGrid flatGrid { get; set; }

        /// <summary>
        /// flat grid
        /// </summary>
        public FlatGrid FlatGrid
        {
            get { return flatGrid; }
            set {
                // The editor is pointed at the new grid before the field is stored, so later
                // InsertCol and InsertRow calls act on it. The edit notification afterwards drops
                // the tables that were cached from the previous grid.
                this.FlatGridEditor.FlatGrid = value;
                flatGrid = value;
                this.OnCircuitBlockEdited();
            }
        }

        /// <summary>
        /// tree grid
        /// </summary>
        public TreeCircuitBlockGrid TreeGrid { get; set; }

        /// <summary>
        /// subtitled dimension
        /// </summary>
        public override GridDim Dimension
        {
            get {
                // Adds one column for the pointer column, so a flat grid of 10 x 3 reports 11 x 3.
                return new GridDim(FlatGrid.Dimension.ColSize + 1, FlatGrid.Dimension.RowSize);
            }
            set {
                // Reverses the getter's extra column, so setting 12 x 1 gives the flat grid 11 x
                // 1.
                FlatGrid.Dimension = new GridDim(value.ColSize - 1, value.RowSize);
            }
        }

        /// <summary>
        /// pointer cell
        /// </summary>
        public PointerCell PointerCell
        {
            // pointerPos is set by Allocate. The result is null when no PointerCell sits at that
            // row.
            get { return PointerGrid.GetCell(pointerPos) as PointerCell; }
        }

        /// <summary>
        /// position
        /// </summary>
        public double Pos { get; set; }

        /// <summary>
        /// broken flag
        /// </summary>
        public bool IsBroken { get; set; }

        /// <summary>
        /// requested width
        /// </summary>
        public int RequestedWidth
        {
            get { return requestedWidth; }
            set {
                requestedWidth = value;
                if (Dimension == null)
                {
                    Dimension = new GridDim(requestedWidth, 1);
                    return;
                }
                // The requested width only ever widens the grid. With ColSize 5, setting 8 gives 8
                // columns, while setting 3 leaves the 5 columns as they are.
                if (requestedWidth > Dimension.ColSize)
                {
                    Dimension = new GridDim(requestedWidth, Dimension.RowSize);
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// circuit block edit event
        /// </summary>
        public event CircuitBlockEditHandler CircuitBlockEdited;

        #endregion

        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="requestedWidth">requested width</param>
        public CircuitBlockGrid(Id id, int requestedWidth = 0)
        {
            // Id is forwarded to CircuitBlock, and FlatGrid must be assigned before
            // RequestedWidth, because the width setter reads Dimension, which reads FlatGrid.
            Id = id;
            FlatGrid = new FlatGrid();
            RequestedWidth = requestedWidth;
            // Resets the size to exactly the requested width and one row, even if the width setter
            // kept a wider grid. For example, a width of 12 leaves the flat grid 11 columns wide.
            Dimension = new GridDim(RequestedWidth, 1);
            // Subscribing last means edits made directly on the flat grid also reach
            // OnCircuitBlockEdited. The notification raised by the FlatGrid assignment above runs
            // before this subscription.
            FlatGrid.EditHandlers += OnFlatGridEdited;
            IsBroken = false;
        }

        #endregion

        #region IConnectable

        /// <summary>
        /// Is Connected
        /// </summary>
        /// <param name="pos">position</param>
        /// <returns>true to connected</returns>
        public override bool IsConnected(GridPos pos)
        {
            // Block positions are shifted into flat-grid coordinates because the pointer column
            // has no counterpart in the flat grid.
            return this.FlatGrid.IsConnected(ToFlatGridPos(pos));
        }

        /// <summary>
        /// Set Connected
        /// </summary>
        /// <param name="pos">position</param>
        /// <param name="b">true to connected</param>
        public override void SetConnected(GridPos pos, bool b)
        {
            this.FlatGrid.SetConnected(ToFlatGridPos(pos), b);
            // Notifies after the change so that cached row tables and the translation state follow
            // the new connection.
            OnCircuitBlockEdited();
        }

        /// <summary>
        /// to flat grid position
        /// </summary>
        /// <param name="gridPos">grid position</param>
        /// <returns>flat grid position</returns>
        private static GridPos ToFlatGridPos(GridPos gridPos)
        {
            // The (-1, 0) difference undoes the extra pointer column reported by Dimension, so
            // block column 1 addresses flat column 0.
            return gridPos.Diff(-1, 0);
        }

        #endregion

        #region LadderBlockGrid Cell

        /// <summary>
        /// Get Cell
        /// </summary>
        /// <param name="pos">position</param>
        /// <param name="bFBBoxResident">bFBBoxResident</param>
        /// <returns>Cell</returns>
        public override LadderCellBase GetCell(GridPos pos, bool bFBBoxResident = false)
        {
            // The pointer grid is addressed with the unshifted position. The as-cast yields null
            // when the stored cell is not a LadderCellBase.
            if (pos.Col == 0) // Col == 0が指定されていたら、PointerCell
            {
                return PointerGrid.GetCell(pos) as LadderCellBase;
            }
            else
            {
                return FlatGrid.GetCell(ToFlatGridPos(pos)) as LadderCellBase;
            }
        }

        /// <summary>
        /// Set Cell
        /// </summary>
        /// <param name="pos">position</param>
        /// <param name="cell">Cell</param>
        public override void SetCell(GridPos pos, LadderCellBase cell)
        {
            if (pos.Col == 0)   // Col == 0が指定されていたら、PointerCell
            {
                PointerGrid.SetCell(pos, cell);
            }
            else
            {
                FlatGrid.SetCell(ToFlatGridPos(pos), cell);
            }
            // Both branches notify, so a pointer-column change also clears the cached tables and,
            // when enabled, the translated state.
            this.OnCircuitBlockEdited();
        }

        /// <summary>
        /// Delete Cell
        /// </summary>
        /// <param name="pos">position</param>
        public override void DeleteCell(GridPos pos)
        {
            if (pos.Col == 0)   // Col == 0が指定されていたら、PointerCell
            {
                PointerGrid.DeleteCell(pos);
            }
            else
            {
                FlatGrid.DeleteCell(ToFlatGridPos(pos));
            }

            this.OnCircuitBlockEdited();
        }

        /// <summary>
        /// Clear Cells
        /// </summary>
        public override void ClearCells()
        {
            // Unlike SetCell and DeleteCell, this method does not call OnCircuitBlockEdited
            // itself.
            this.PointerGrid.Clear();
            this.FlatGrid.Clear();
        }
        #endregion

        /// <summary>
        /// On Circuit BlockEdited
        /// </summary>
        private void OnCircuitBlockEdited()
        {
            // When AutomaticTranslateSet is false, Translated and ConvTarget keep their values,
            // but the cached tables below are still dropped.
            if (AutomaticTranslateSet) {
                this.Translated = false;
                ConvTarget = true;
            }

            // Setting both caches to null makes CreateWrapLinkTable and CreateParallelRowList
            // rebuild them from the current flat grid on their next call.
            m_wrapLinkTable = null;
            m_parallelRowList = null;

            if (this.CircuitBlockEdited != null)
            {
                // An exception thrown by a subscriber is swallowed, so the edit that triggered the
                // notification still completes.
                try
                {
                    this.CircuitBlockEdited(this);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// has master control
        /// </summary>
        /// <param name="gps">gps</param>
        /// <returns>true to match</returns>
        public override bool HasMasterControl(List<GridPos> gps)
        {
            // The query is deferred and runs twice, once for AddRange and once for Count. The
            // positions added to gps are flat-grid keys, without the pointer-column shift.
            var query = from kv in this.FlatGrid.Cells
                        where kv.Value is CommandCell
                        && "MC".Equals((kv.Value as CommandCell).Operator)
                        select kv;
            if (gps != null)
            {
                gps.AddRange(query.Select(kv => kv.Key));
            }
            return query.Count() > 0;
        }

        /// <summary>
        /// get master control nest level
        /// </summary>
        /// <returns>nest level</returns>
        public override long GetMasterControlNestLevel()
        {
            // Returns the largest address of the device in the first argument of any MC command
            // cell, or 0 when there is none. With MC cells at addresses 1 and 3 it returns 3. The
            // casts assume that first argument is a variable argument holding a Device; otherwise
            // the member access throws.
            long level = 0;
            foreach (var kv in this.FlatGrid.Cells)
            {
                if (kv.Value is CommandCell)
                {
                    if ("MC".Equals((kv.Value as CommandCell).Operator))
                    {
                        long address = (((kv.Value as CommandCell).Element.Args[0] as CircuitElementVariableArg).Variable as Device).Address;
                        if (address > level)
                        {
                            level = address;
                        }
                    }
                }
            }

            return level;
        }

        /// <summary>
        /// get master control device
        /// </summary>
        /// <returns>device variable</returns>
        public override Variable GetMasterControlVariable()
        {
            // Starting at -1 lets an MC cell at address 0 still be chosen. The result is the
            // second-argument device of the MC cell with the highest first-argument address.
            // Because the comparison is strict, the first cell met wins a tie. With no MC cell the
            // result is null.
            long level = -1;
            Variable device = null;
            foreach (var kv in this.FlatGrid.Cells)
            {
                if (kv.Value is CommandCell)
                {
                    if ("MC".Equals((kv.Value as CommandCell).Operator))
                    {
                        CircuitElement element = (kv.Value as CommandCell).Element;
                        long address = ((element.Args[0] as CircuitElementVariableArg).Variable as Device).Address;
                        Device dev = (element.Args[1] as CircuitElementVariableArg).Variable as Device;
                        if (address > level)
                        {
                            level = address;
                            device = dev;
                        }
                    }
                }
            }

            return device;
        }

        /// <summary>
        /// has master control reset
        /// </summary>
        /// <param name="gps">gps</param>
        /// <returns>true to match</returns>
        public override bool HasMasterControlReset(List<GridPos> gps)
        {
            // Same pattern as HasMasterControl but for MCR cells. Positions are again flat-grid
            // keys, and the query runs twice.
            var query = from kv in this.FlatGrid.Cells
                        where kv.Value is CommandCell
                        && "MCR".Equals((kv.Value as CommandCell).Operator)
                        select kv;
            if (gps != null)
            {
                gps.AddRange(query.Select(kv => kv.Key));
            }
            return query.Count() > 0;
        }
        /// <summary>
        /// Has Circuit
        /// </summary>
        /// <returns>true if match</returns>
        public bool HasCircuit()
        {
            // An empty flat grid has no circuit.
            if (this.FlatGrid.Cells.Count == 0){
               return false;
            }
            // Cell一覧にBlank以外が1つも存在しなければfalse
            if (this.FlatGrid.Cells.Where(p =>p.Value is BlankCell).Count() == this.FlatGrid.Cells.Count){
                // A grid made only of BlankCell entries, for example three blank cells, also
                // counts as having no circuit.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Has Pointer
        /// </summary>
        /// <returns>true if match</returns>
        public bool HasPointer()
        {
            // True only when the pointer cell, its Pointer and that pointer's Variable are all
            // present.
            if (this.PointerCell != null)
            {
                if (this.PointerCell.Pointer != null)
                {
                    if (this.PointerCell.Pointer.Variable != null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Looks the row up in the wrap-link chains and returns the row that follows it. Returns -1
        /// when the row is in no chain or is the last row of its chain. The first chain containing
        /// the row decides.
        /// </summary>
        public int GetNextRowIndex(int row)
        {

            foreach(var rowLinkList in CreateWrapLinkTable())
            {
                var targetNode = rowLinkList.Find(row);
                if (targetNode != null && targetNode.Next != null)
                {
                    return targetNode.Next.Value;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the cached table when one exists. It is rebuilt only after an edit has cleared
        /// it.
        /// </summary>
        public List<LinkedList<int>> CreateWrapLinkTable()
        {
            if (m_wrapLinkTable != null)
            {
                return m_wrapLinkTable;
            }

            List<LinkedList<int>> rowLinkList = new List<LinkedList<int>>();
            // Src and Dst cells are visited in row, then column order, and that order decides
            // which pending Src each Dst is paired with.
            var sortedWrapCells = SelectWrapCells(this.flatGrid);
            Queue<Tuple<int, int>> cellQueue = new Queue<Tuple<int, int>>();

            foreach (var cell in sortedWrapCells)
            {
                if (cell.Value is SrcCell)
                {
                    // Each Src waits in FIFO order, keeping its number and row.
                    cellQueue.Enqueue(new Tuple<int, int>((cell.Value as SrcCell).Number, cell.Key.Row));
                }
                else if (cell.Value is DstCell)
                {
                    // A Dst met while no Src is pending is ignored.
                    var dstNo = (cell.Value as DstCell).Number;
                    if (cellQueue.Count > 0)
                    {
                        var prevCell = cellQueue.Dequeue();
                        // Only the oldest pending Src is compared. If its number differs, that Src
                        // is dropped and the Dst links nothing.
                        if (prevCell.Item1 == dstNo)
                        {
                            bool isContained = false;
                            // Chains grow by row. For example, Src 1 on row 0 and Dst 1 at the
                            // start of row 2 give [0, 2]. A Src 2 later on row 2 paired with Dst 2
                            // on row 4 then finds row 2 and makes the chain [0, 2, 4].
                            foreach (var rowList in rowLinkList)
                            {
                                var node = rowList.Find(prevCell.Item2);
                                if (node != null)
                                {
                                    rowList.AddAfter(node, new LinkedListNode<int>(cell.Key.Row));
                                    isContained = true;
                                    break;
                                }
                            }
                            if (!isContained)
                            {
                                // A Src row not yet in any chain starts a new two-row chain of Src
                                // row then Dst row.
                                var newList = new LinkedList<int>(new List<int> { prevCell.Item2 });
                                newList.AddLast(cell.Key.Row);
                                rowLinkList.Add(newList);
                            }
                        }
                    }
                }
            }
            m_wrapLinkTable = rowLinkList;
            return rowLinkList;
        }

        /// <summary>
        /// A row is rejected when it lies after a chain's smallest row and no later than its
        /// largest. For the chain [0, 2, 4], rows 1 to 4 give false and rows 0 and 5 give true.
        /// With no chains every row passes.
        /// </summary>
        public bool CanParseLadderBlock(List<LinkedList<int>> rowLinkList, int iRow)
        {
            foreach(var rowLink in rowLinkList)
            {
                if (rowLink.Min() + 1 <= iRow && iRow <= rowLink.Max())
                {
                    return false;
                }
            }
            return true;
        }

        IEnumerable<KeyValuePair<GridPos, Cell>> SelectWrapCells(FlatGrid flatGrid)
        {
            // Only wrap markers are kept, sorted by row and then column, to feed the FIFO pairing
            // in CreateWrapLinkTable.
            return flatGrid.Cells.Where(p => p.Value is SrcCell || p.Value is DstCell).OrderBy(p => p.Key.Row).ThenBy(p => p.Key.Col);
        }

        public List<int> GetParallelRows(int rowIndex)
        {
            // The returned group is the cached list itself. A row found in no group gets a fresh
            // one-element list.
            foreach(var rowList in CreateParallelRowList())
            {
                if (rowList.Contains(rowIndex))
                {
                    return rowList;
                }
            }
            return new List<int> { rowIndex };
        }

        /// <summary>
        /// Splits rows top to bottom into consecutive groups. A new group starts at a row whose
        /// flat column 0 holds a DstCell numbered like a SrcCell already seen in the current group.
        /// </summary>
        private List<List<int>> CreateParallelRowList()
        {
            if (m_parallelRowList != null)
            {
                return m_parallelRowList;
            }

            var serchRowList = new List<List<int>>();
            var currentList = new List<int>();
            var multipleConstCells = new List<int>();

            currentList = new List<int>();
            multipleConstCells = new List<int>();
            // For example, Src 5 on row 0, nothing on row 1, and Dst 5 at column 0 of row 2 give
            // the groups [0, 1] and [2, ...]. A grid with no rows yields a single empty group.
            for (int row = 0; row < this.FlatGrid.Dimension.RowSize; ++row)
            {
                var cell = this.FlatGrid.GetCell(new GridPos(0, row)); //左端のセル
                if (cell != null && cell is DstCell && multipleConstCells.Contains((cell as DstCell).Number))
                {
                    serchRowList.Add(currentList);
                    currentList = new List<int>();
                    multipleConstCells = new List<int>();
                }

                currentList.Add(row);

                // Only the first SrcCell found on a row is recorded. When none exists,
                // FirstOrDefault returns a default pair whose Value is null, which fails the type
                // test below.
                var multipleConst = this.FlatGrid.Cells.FirstOrDefault(p => row == p.Key.Row && p.Value is SrcCell);
                if (multipleConst.Value is SrcCell)
                {
                    multipleConstCells.Add((multipleConst.Value as SrcCell).Number);
                }
            }

            serchRowList.Add(currentList);
            m_parallelRowList = serchRowList;
            return serchRowList;
        }

        /// <summary>
        /// When type is false the method looks for a SrcCell on the row; when true, a DstCell. The
        /// default pair, with a null Value, is returned when nothing is found.
        /// </summary>
        KeyValuePair<GridPos, Cell> GetTurnCell(int row, bool type)
        {
            KeyValuePair<GridPos, Cell> turnCell = new KeyValuePair<GridPos, Cell>();
            if(type == false) {
                turnCell = this.FlatGrid.Cells.FirstOrDefault(p => row == p.Key.Row && p.Value is SrcCell);
            }
            else
            {
                turnCell = this.FlatGrid.Cells.FirstOrDefault(p => row == p.Key.Row && p.Value is DstCell);
            }

            if (turnCell.Value == null)
            {

                // Connected entries on this row are counted whatever their bool value.
                var wiredLines = this.FlatGrid.Connected.Where(p => row == p.Key.Row);
                if (0 < wiredLines.Count())
                {
                    int findLine = 0;
                    foreach (var pos in wiredLines)
                    {
                        var count = 0;
                        var connectedVLine = this.FlatGrid.Connected.Where(p => pos.Key.Col == p.Key.Col);
                        // Counts how many consecutive rows, upward from this one, have a
                        // connection in this column or the one to its left. The row itself is
                        // always counted, since its own entry is in the set.
                        for (int rowCnt = row; 0 <= rowCnt; --rowCnt)
                        {
                            if (connectedVLine.Where(p => rowCnt == p.Key.Row && pos.Key.Col == p.Key.Col).Count() > 0)
                            {
                                ++count;
                            }
                            else if (connectedVLine.Where(p => rowCnt == p.Key.Row && pos.Key.Col - 1 == p.Key.Col).Count() > 0)
                            {
                                ++count;
                            }
                            else
                            {
                                break;
                            }
                        }
                        if (findLine < count)
                        {
                            findLine = count;
                        }
                    }

                    // Each pass overwrites turnCell, so the lookup for the last row reached is the
                    // one kept. For example, a run of 3 from row 2 looks at rows 1 and 0 and keeps
                    // row 0's result, since row -1 is skipped.
                    for (int lineCnt = 1; lineCnt <= findLine; ++lineCnt)
                    {
                        if (0 <= row - lineCnt)
                        {
                            if (type == false)
                            {
                                turnCell = this.FlatGrid.Cells.FirstOrDefault(p => (row - lineCnt) == p.Key.Row && p.Value is SrcCell);
                            }
                            else
                            {
                                turnCell = this.FlatGrid.Cells.FirstOrDefault(p => (row - lineCnt) == p.Key.Row && p.Value is DstCell);
                            }
                        }
                    }
                }
                else
                {
                    // A row with no connections defers to the next row down when that row has
                    // some. That row takes the branch above, so the recursion goes at most one
                    // level deep.
                    var wiredLine = this.FlatGrid.Connected.Where(p => (row + 1) == p.Key.Row);
                    if (0 < wiredLine.Count())
                    {
                        turnCell = GetTurnCell(row + 1, type);
                    }
                }
            }

            return turnCell;
        }

        /// <summary>
        /// First tries a direct vertical line above the row. Only if that fails does it follow the
        /// wrap chain starting at the Dst numbered number.
        /// </summary>
        bool CheckConnectedRow(int targetRow, int row, int number)
        {
            bool isSameLineCheck = false;

            isSameLineCheck = CheckConnectedVLine(targetRow, row);

            if (isSameLineCheck == false)
            {
                isSameLineCheck = CheckConnectedDstCell(targetRow, number);
            }

            return isSameLineCheck;
        }

        bool CheckConnectedDstCell(int targetRow, int number)
        {
            int findTargetRow = targetRow;
            bool isDstCellConnectedCheck = false;
            bool isConnectedDstCell = false;
            // A missing Dst leaves the loop unentered and returns false.
            var dstCellInfo = this.FlatGrid.Cells.FirstOrDefault(p => p.Value is DstCell && number == (p.Value as DstCell).Number);
            if (dstCellInfo.Value != null)
            {
                isConnectedDstCell = true;
            }
            while (isConnectedDstCell)
            {
                // Succeeds as soon as a vertical line rising from the current Dst row covers
                // targetRow.
                isDstCellConnectedCheck = this.CheckConnectedVLine(findTargetRow, dstCellInfo.Key.Row);
                if (isDstCellConnectedCheck == true)
                {
                    break;
                }
                // If targetRow itself wraps onward through a Src with a matching Dst, the search
                // moves targetRow to that Dst's row.
                var targetSrcCellInfo = this.FlatGrid.Cells.FirstOrDefault(p => findTargetRow == p.Key.Row && p.Value is SrcCell);
                var targetDstCell = new KeyValuePair<GridPos, Cell>();
                if (targetSrcCellInfo.Value != null)
                {
                    targetDstCell = this.FlatGrid.Cells.FirstOrDefault(p => p.Value is DstCell && (targetSrcCellInfo.Value as SrcCell).Number == (p.Value as DstCell).Number);
                }
                if (targetDstCell.Value != null)
                {
                    findTargetRow = targetDstCell.Key.Row;
                }
                else
                {
                    // Otherwise the search follows the chain from the Dst row's first Src to its
                    // matching Dst. It stops when that row has no Src.
                    var targetCopyCell = this.FlatGrid.Cells.FirstOrDefault(p => dstCellInfo.Key.Row == p.Key.Row && p.Value is SrcCell);
                    if (targetCopyCell.Value != null)
                    {
                        dstCellInfo = this.FlatGrid.Cells.FirstOrDefault(p => p.Value is DstCell && (targetCopyCell.Value as SrcCell).Number == (p.Value as DstCell).Number);
                    }
                    else
                    {
                        isConnectedDstCell = false;
                    }
                }
            }

            return isDstCellConnectedCheck;
        }

        bool CheckConnectedVLine(int targetRow, int row)
        {
            bool isTargetCheck = false;
            // Only connections marked true are considered here.
            var wiredLines = this.FlatGrid.Connected.Where(p => row == p.Key.Row && p.Value == true);
            if (0 < wiredLines.Count())
            {
                int findLine = 0;
                foreach (var vLine in wiredLines)
                {
                    var count = 0;
                    // Measures the upward run of true connections in the same column, counting the
                    // row itself.
                    for (int rowCnt = row; 0 <= rowCnt; --rowCnt)
                    {
                        if (this.FlatGrid.Connected.Where(p => rowCnt == p.Key.Row && vLine.Key.Col == p.Key.Col && p.Value == true).Count() <= 0)
                        {
                            break;
                        }
                        count++;
                    }
                    if (findLine < count)
                    {
                        findLine = count;
                    }
                }

                // targetRow matches when it is between 1 and findLine rows above row. For example,
                // true marks at column 2 on rows 4, 3 and 2 give a run of 3 from row 4, so target
                // rows 3, 2 and 1 return true.
                for (int lineCnt = 1; lineCnt <= findLine; ++lineCnt)
                {
                    if (0 <= row - lineCnt)
                    {
                        if (targetRow == (row - lineCnt))
                        {
                            isTargetCheck = true;
                        }
                    }
                }
            }

            return isTargetCheck;
        }

        public List<int> CheckTargetParallelRows(int targetRow)
        {
            List<int> retRows = new List<int>();
            var parallelRowList = CreateParallelRowList();
            var parallelRow = new List<int>();
            // The last parallel group containing targetRow is used. If none contains it, the group
            // stays empty and the result is empty.
            foreach (var row in parallelRowList)
            {
                if (row.Contains(targetRow))
                {
                    parallelRow = row;
                }
            }

            foreach (var row in parallelRow)
            {
                var srcCellInfo = this.FlatGrid.Cells.FirstOrDefault(p => row == p.Key.Row && p.Value is SrcCell);
                // Follows the Src-to-Dst wrap chain from each row of the group, adding every row
                // of each reached Dst's parallel group once, in first-seen order.
                while (srcCellInfo.Value != null)
                {
                    var number = (srcCellInfo.Value as SrcCell).Number;
                    var dstCellInfo = this.FlatGrid.Cells.FirstOrDefault(p => p.Value is DstCell && number == (p.Value as DstCell).Number);
                    if (dstCellInfo.Value != null)
                    {
                        var dstParallelRows = new List<int>();
                        foreach (var pRow in parallelRowList)
                        {
                            if (pRow.Contains(dstCellInfo.Key.Row))
                            {
                                dstParallelRows = pRow;
                            }
                        }
                        foreach (var retRow in dstParallelRows)
                        {
                            if (retRows.Contains(retRow) == false)
                            {
                                retRows.Add(retRow);
                            }
                        }
                        // Moves on from the Dst's row using that row's first Src. The walk ends
                        // when there is no Src or no matching Dst.
                        srcCellInfo = this.FlatGrid.Cells.FirstOrDefault(p => dstCellInfo.Key.Row == p.Key.Row && p.Value is SrcCell);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return retRows;
        }

        /// <summary>
        /// 指定された列にセルを挿入します。
        /// </summary>
        /// <param name="col">列位置</param>
        internal void InsertCol(int col)
        {
            // col is passed on as given, without the pointer-column shift applied by GetCell.
            // RequestedWidth goes along with it.
            this.FlatGridEditor.InsertCol(col, this.RequestedWidth);
        }

        /// <summary>
        /// 指定された行にセルを挿入します。
        /// </summary>
        /// <param name="row">行位置</param>
        internal void InsertRow(int row)
        {
            this.FlatGridEditor.InsertRow(row, this.RequestedWidth);
        }


        bool IsColSizeRequested(int requestedColSize)
        {
            // Zero means no width was requested.
            return requestedColSize != 0;
        }

        /// <summary>
        /// flat gridにTree gridを配置します。
        /// </summary>
        /// <param name="cbn">cbn</param>
        /// <param name="cond">対象列の割り当て条件</param>
        public void Allocate(CircuitBlockNode cbn, AllocateCondition cond)
        {
            // RequestedWidth counts the pointer column, so a request of 12 gives the tree 11 flat
            // columns. 0 stays 0, meaning no width was requested.
            var requestedColSize = IsColSizeRequested(this.RequestedWidth) ? this.RequestedWidth - 1 : 0;

            // Each call replaces the tree grid with one built from the given node.
            this.TreeGrid = new TreeCircuitBlockGrid(cbn);

            // The tree's size must be calculated before Fill writes its cells into the flat grid.
            this.TreeGrid.CalculateDimension(cond);

            this.TreeGrid.Fill(FlatGrid, new GridPos(0, 0), requestedColSize, cond);

            // Resizes the flat grid to the occupied area. A highest cell at column 7 and row 2
            // gives 8 x 3. This writes the grid's own Dimension, so the FlatGrid property setter
            // does not run here.
            this.FlatGrid.Dimension = new GridDim(this.FlatGridEditor.MaxCellCol() + 1, this.FlatGridEditor.MaxCellRow() + 1);

            this.FlatGrid.RemoveBusses();

            //対象列の割り当て条件によるPointerCellの行位置設定
            int rowOffset = 0;
            //Note
            if (cond.ShowNote)
            {
                // Note rows and PI statement rows sit above the circuit, so the pointer cell moves
                // down past each section that is shown. For example, with both shown and one row
                // each, the pointer lands on row 2.
                rowOffset += this.TreeGrid.NoteOffset;
            }
            //PI Statement
            if (cond.ShowPIStatement)
            {
                rowOffset += this.TreeGrid.PIStatementOffset;
            }
            // pointerPos is updated even when the node has no pointer, so the PointerCell property
            // reads the new row.
            pointerPos = new GridPos(0, rowOffset);

            if (cbn.HasPointer())
            {
                PointerCell cell = new PointerCell(cbn.CircuitBlock.Pointer);
                PointerGrid.SetCell(pointerPos, cell);

                if (cond.ShowPIStatement)
                {
                    // Dimension.ColSize - 1 equals the flat grid's width, so the PI statement cell
                    // spans the whole circuit width. It is placed at flat column 0, directly under
                    // the note rows.
                    GridDim dim = new GridDim(Dimension.ColSize - 1, 1);
                    FlatGrid.SetCell(new GridPos(0, this.TreeGrid.NoteOffset), new PIStatementCell(dim, cbn.CircuitBlock.Pointer.PIStatement));
                }
            }
        }

        /// <summary>
        /// flat grid 編集通知を受けた時の処理です。
        /// </summary>
        /// <param name="flatGrid">flatGrid</param>
        public void OnFlatGridEdited(FlatGrid flatGrid)
        {
            // Forwards edits made directly on the flat grid to the block-level handling: flag
            // reset, cache clearing and the CircuitBlockEdited event.
            this.OnCircuitBlockEdited();
        }

        #region Equals

        /// <summary>
        /// ハッシュコードを返します。
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            // Equal blocks have equal flat grids, so hashing the flat grid alone stays consistent
            // with Equals, provided FlatGrid's own hash follows its equality.
            return this.FlatGrid.GetHashCode();
        }
        /// <summary>
        /// 比較対象と等しい場合、true を返します。
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>boolean</returns>
        public override bool Equals(object obj)
        {
            // Only the pointer grid and flat grid are compared. Id, Pos, IsBroken and
            // RequestedWidth play no part.
            var that = obj as CircuitBlockGrid;
            return that != null
              && this.PointerGrid.Equals(that.PointerGrid)
              && this.FlatGrid.Equals(that.FlatGrid);
        }

        #endregion

        public IEnumerable<KeyValuePair<GridPos, Cell>> FindIst()
        {
            // The result is lazy and keyed by flat-grid positions, so it reflects the grid as it
            // stands when enumerated.
            return this.FlatGrid.Cells.Where(cell => cell.Value is IstCell);
        }
    }
}
