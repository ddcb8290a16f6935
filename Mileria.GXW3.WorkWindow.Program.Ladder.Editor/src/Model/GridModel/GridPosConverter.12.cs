/*
 * Maps cells of a circuit block's model grid onto positions of the wrapped display grid where a
 * display row runs out of view columns, then re-aligns parallel rows after wrapping.
 * CreateTransListOnLastColForCircuitBlock decides, for the last column, whether to place the model
 * cell itself, a blank or a wrap Src cell, and hands the wrap case to
 * CreateTransListOnLastColForSrc. AddjustTransListOverColumn walks the display rows recorded in
 * m_overFlowCell and shifts the rows parallel to the most overflowing model row. It keeps the
 * shifted result only if no row list holds two entries at one display position. Each list entry
 * pairs a display position, a model position ((-1,-1) for generated cells) and a view cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using LadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using SerializationLadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using DEV_LBL_DISP_TYPE = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// Convert model gridpos to transpos
    /// </summary>
    public partial class GridPosConverter
    {
        /// <summary>
        /// Creates the trans_ list_ on last_ col for circuit block.
        /// </summary>
        /// <param name="transList">The trans_ list.</param>
        /// <param name="circuitBlock">The circuit_ block.</param>
        /// <param name="transCol">The trans_ col.</param>
        /// <param name="transRow">The trans_ row.</param>
        /// <param name="modelCol">The model_ col.</param>
        /// <param name="modelRow">The model_ row.</param>
        /// <param name="maxCellCol">The max_ cell_ col.</param>
        /// <param name="dspType">Type of the display.</param>
        private void CreateTransListOnLastColForCircuitBlock(List<Tuple<GridPos, GridPos, ViewCell>> transList, CircuitBlockGrid circuitBlock, ref int transCol, int transRow, ref int modelCol, int modelRow, int maxCellCol, DEV_LBL_DISP_TYPE dspType)
        {
            // The display position is flattened to a linear index (transCol plus the view width
            // for each display row above). While that index stays below maxCellCol - 1, the row is
            // wrapped through CreateTransListOnLastColForSrc; otherwise the model cell at this
            // spot is placed here. For example, with 12 view columns, transCol 5 and transRow 1
            // give 17, which is below 19 when maxCellCol is 20.
            if (transCol + ViewColsWidth.Length * transRow < maxCellCol - 1)
            {
                // conectCheck is passed as true so trailing blanks of the row may become
                // horizontal lines. On this path neither ref counter is advanced and the
                // broken/uneditable marking below is not applied.
                CreateTransListOnLastColForSrc(transList, circuitBlock, transCol, transRow, modelCol, modelRow, true);
            }
            else
            {
                // A missing model cell is replaced by a BlankCell, so GetUnitCount and
                // CanRegistrationLastCell always receive an object.
                LadderCell.LadderCellBase lastCell = ((LadderBlockGrid)circuitBlock).GetCell(new GridPos(modelCol, modelRow), false);
                if (lastCell == null)
                {
                    lastCell = new LadderCell.BlankCell();
                }
                // A cell can be placed directly into the last column only when it occupies a
                // single unit at this column and may be registered there.
                int unitCount = GetUnitCount(lastCell, transCol, dspType);
                if (unitCount == 1 && CanRegistrationLastCell(lastCell))
                {
                    /* ---------------+--      ---------------+-----+--
                - コンバート前 →   |C001|  → コンバート後  |C011|C012|
                ---------------+--      ---------------+-----+--
                */
                    transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(modelCol, modelRow), CreateViewCellInstance(lastCell)));
                    // modelCol is advanced through the ref only when a model cell is consumed. The
                    // Src branch below leaves it unchanged, keeping that model cell pending for
                    // the caller.
                    modelCol++;
                }
                else if (((LadderBlockGrid)circuitBlock).GetCell(new GridPos(modelCol, modelRow), false) == null && transCol + ViewColsWidth.Length * transRow >= maxCellCol - 1)
                {
                    /* ------------------+--       ------------------+-----+--------+
                - コンバート前 →      |C001|  → コンバート後  |C011|C012|□(空白)|
                ------+--+       ------+--+-----+--------+
                |C002|          |C021|
                ------+--+       ------+--+
                */
                    transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(modelCol, modelRow), CreateViewCellInstance(lastCell)));
                    // The empty model position, shown as the substituted BlankCell, still counts
                    // as a consumed model column.
                    modelCol++;
                }
                else
                {
                    /* ------------------+---+         -------------+--+-----+---+--+---+
                - コンバート前 →      |C001|SRC|  → コンバート後|  |S| | |  | | | | |
                ------+---+S | |  | ---> 描画[□] |  |-| | |  | | | |
                |協調|        |協調|  | -| | |  | | | | |
                ------+---+--+ |  +--+-+-+ |  | | | |
                | | | |C001 |
                      +-+-+-+--+
                      SrcCell作成
                      */

                    transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new SerializationLadderCell.SrcCell())));
                }

                // Broken state is copied onto whichever entry the three branches above appended. A
                // broken block also makes that view cell uneditable, while a healthy block leaves
                // IsUnEditable as it was rather than clearing it.
                transList.Last().Item3.IsBroken = circuitBlock.IsBroken;

                if (circuitBlock.IsBroken)
                {
                    transList.Last().Item3.IsUnEditable = circuitBlock.IsBroken;
                }
            }
        }

        /// <summary>
        /// Creates the trans_ list_ on last_ col for SRC_ cell.
        /// </summary>
        /// <param name="transList">The trans_ list.</param>
        /// <param name="circuitBlock">The circuit_ block.</param>
        /// <param name="transCol">The trans_ col.</param>
        /// <param name="transRow">The trans_ row.</param>
        /// <param name="modelCol">The model_ col.</param>
        /// <param name="modelRow">The model_ row.</param>
        /// <param name="conectCheck">The conect_ check.</param>
        private void CreateTransListOnLastColForSrc(List<Tuple<GridPos, GridPos, ViewCell>> transList, CircuitBlockGrid circuitBlock, int transCol, int transRow, int modelCol, int modelRow, bool conectCheck)
        {
            // First probe: the first entry on this display row that lies between the pointer
            // columns and the last view column and carries real content (neither blank nor dummy).
            // Null means that part of the row holds only fillers so far.
            Tuple<GridPos, GridPos, ViewCell> blankTgtViewCell = GetValidForTransListOnLastColForSrc(transList, transRow);

            //parallel check
            var bIsDstParallelChk = circuitBlock.FlatGrid.Connected.Select(p => p.Key).FirstOrDefault(p => p.Col >= modelCol - 1);

            /*
             *  ------+---+             --------+--+-*
                 -->C001|SRC|     →   |C001|Src|
                 ------+---+S |     --------+--+-+
                            |协调|             |□|
                            ------+---+-*           ---------+--+-*
                                     ==>|Src|C002|         |Src|C002|
                                   -------+---+DST |     --------+--+-+
                                                 | C003|             |C003|
                                                 -----------+            ------+--+
                 */

            var bIsDstParallelChk1 = GetIsDstParallelForTransListOnLastColForSrc(transList, transCol, transRow);

            //For Automatic Wrap View ObjectID Check
            var calbuckForAuto = circuitBlock.FlatGrid.Cells.Select(p => p.Key).FirstOrDefault(p => p.Row == modelRow - 1 && p.Col >= ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize);

            // Sets how many trailing list entries are examined for line conversion: the view
            // columns left after the pointer area and the model column. For example, with 12 view
            // columns, a pointer ColSize of 1 and modelCol 8, the last 3 entries are checked. A
            // zero or negative result converts none.
            int unitCountForUpperLine = ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize - modelCol;

            if (blankTgtViewCell == null)
            {
                // The row is replaced by dummies only when three conditions hold. It has no
                // content, the block has a connection at or right of the previous model column (or
                // connection checking is off), and the model row above has a cell in the wrap
                // zone.
                if (bIsDstParallelChk != null || !conectCheck)
                {
                    if (calbuckForAuto != null)
                    {
                        // Entries are gathered into a separate list first because a List cannot be
                        // modified while it is being enumerated.
                        List<Tuple<GridPos, GridPos, ViewCell>> preList = transList.Where(p => p.Item1.Row == transRow).ToList();
                        foreach (Tuple<GridPos, GridPos, ViewCell> tupleItem in preList)
                        {
                            transList.Remove(tupleItem);
                        }

                        // Every view column of the row gets a DummyCell. The method then returns
                        // without adding a Src cell or recording a wrap position.
                        for (int colLoop = 0; colLoop < ViewColsWidth.Length; colLoop++)
                        {
                            transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(colLoop, transRow), new GridPos(-1, -1), CreateViewCellInstance(new SerializationLadderCell.DummyCell())));
                        }

                        return;
                    }
                }
            }

            // When the previous display column on this row is blank and the row above has a cell
            // in the wrap zone, a plain blank ends the row instead of a Src cell. Again, no wrap
            // position is recorded.
            if (bIsDstParallelChk1 != null && calbuckForAuto != null)
            {
                /*
                  ------+----+            ------+-----*
                | C001 |Src|          | C001  |Src|
                ------+---+---+        ------+-| |       
                | | | (blank)    | | |
                             ========>  | | |
                -----*     -----*      
                | Src |C002 | _______|Src|C002|      
                -------+--+           ------+--+
                        | C003 |                    | C003|
                        ---------+                   --------+ 
                  */

                transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new LadderCell.BlankCell())));
                return;
            }

            if (conectCheck)
            {
                /*
                ---+--+--+--+
                | | | |Src|                  ---+--*-*--*-*--*
                ---+--+--+--+        -->  | | |    |_____|    |
                            ----+--+      |lSrc|C001|
                            |C001|               ---*----*----+
                            ----+--+

                当连接 Cell 横坐标小于 Src Cell 的 转化前横坐标，则按照H连接转换。
                */
                for (int idx = 0; idx < unitCountForUpperLine; idx++)
                {
                    // Entries are counted back from the end of the list as the columns just left
                    // of transCol. Only blanks are replaced; each is repositioned at transCol - 1
                    // - idx on this row with no model position, so content cells keep their place.
                    if (transList[transList.Count - 1 - idx].Item3 is BlankViewCell)
                    {
                        transList[transList.Count - 1 - idx] = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol - 1 - idx, transRow), new GridPos(-1, -1), CreateViewCellInstance(new LadderCell.HLineCell()));
                    }
                }
            }

            transList.Add(new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new SerializationLadderCell.SrcCell())));
            // The display position of each Src cell is recorded under the block's Id in
            // m_AutomaticWrapViewDictionary, which is expected to already hold an entry for that
            // Id.
            m_AutomaticWrapViewDictionary[circuitBlock.Id].Add(new GridPos(transCol, transRow - 0));          // Wrap Cell list
        }

        /// <summary>
        /// Gets the valid for trans_ list_ on last_ col for src.
        /// </summary>
        /// <param name="transList">The trans_ list.</param>
        /// <param name="transRow">The trans_ row.</param>
        /// <returns>The out parameter.</returns>
        private Tuple<GridPos, GridPos, ViewCell> GetValidForTransListOnLastColForSrc(List<Tuple<GridPos, GridPos, ViewCell>> transList, int transRow)
        {
            // The column range excludes the pointer columns (below ColSize) and the last view
            // column.
            return transList.FirstOrDefault(p => p.Item1.Row == transRow && GridModelCommon.PointerGridGeometry.ColSize <= p.Item1.Col && p.Item1.Col < ViewColsWidth.Length - 1
                                                 && !(p.Item3 is BlankViewCell) && !(p.Item3 is DummyViewCell));
        }

        /// <summary>
        /// Gets the is dst parallel for trans_ list_ on last_ col for src.
        /// </summary>
        /// <param name="transList">The trans_ list.</param>
        /// <param name="transCol">The trans_ col.</param>
        /// <param name="transRow">The trans_ row.</param>
        /// <returns>The out parameter.</returns>
        private Tuple<GridPos, GridPos, ViewCell> GetIsDstParallelForTransListOnLastColForSrc(List<Tuple<GridPos, GridPos, ViewCell>> transList, int transCol, int transRow)
        {
            // Returns the entry directly left of transCol on the same row only when that entry is
            // a blank view cell, otherwise null.
            return transList.FirstOrDefault(p => p.Item1.Row == transRow
                                                                             && p.Item1.Col == transCol - 1 && p.Item3 is BlankViewCell);
        }

        #region Add Trans List Over Column

        /// <summary>
        /// Addjusts the trans_ list_ over column.
        /// </summary>
        /// <param name="transDictionaryBase">The trans_ dictionary_ base.</param>
        /// <param name="ladderBlock">The ladder_ block.</param>
        private void AddjustTransListOverColumn(ref Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>> transDictionaryBase, LadderBlockGrid ladderBlock)
        {
            if (!CheckNeedAddjustTransListOverColumn(ladderBlock))
            {
                return;
            }

            // The working copy holds the same row lists as the base, and shifted rows are
            // reassigned only in the copy. The caller's reference is swapped to the copy only
            // after validation.
            Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>> transDictionaryNew = new Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>>(transDictionaryBase);

            int transRowOrigin = 0;
            bool bflg = true;
            while (bflg)
            {
                int maxOverCount = -1;
                int maxOverModelRow = -1;
                // For each display row, starting at 0, the model row with the most overflow
                // positions there drives the shift.
                GetMaxOverColumnInfo(transRowOrigin, ref maxOverCount, ref maxOverModelRow);
                // -1 means no model row has overflow entries for this display row, so no shift is
                // made but the loop still moves on.
                if (-1 != maxOverCount)
                {
                    CreateShiftTransList(transDictionaryBase, transDictionaryNew, transRowOrigin, maxOverCount, maxOverModelRow, ladderBlock);
                }

                transRowOrigin++;

                #region Add until end

                bflg = false;

                // The loop continues while any model row has an overflow entry at a display row at
                // or beyond the next one. For example, keys {0, 2} lead to passes for display rows
                // 0, 1 and 2. Empty inner dictionaries are skipped because Max would throw on
                // them.
                foreach (KeyValuePair<int, Dictionary<int, List<GridPos>>> posPair in m_overFlowCell)
                {
                    if (0 < posPair.Value.Count && transRowOrigin <= posPair.Value.Keys.Max())
                    {
                        bflg = true;
                    }
                }
                #endregion
            }

            // Check Shift result
            if (CheckShiftTransList(transDictionaryNew))
            {
                // If any row ends up with two entries at one display position, the shifted copy is
                // discarded and the caller's dictionary stays as before.
                transDictionaryBase = transDictionaryNew;
            }
        }

        /// <summary>
        /// Checks the need addjust trans_ list_ over column.
        /// </summary>
        /// <param name="ladderBlock">The ladder_ block.</param>
        /// <returns>The out parameter.</returns>
        private bool CheckNeedAddjustTransListOverColumn(LadderBlockGrid ladderBlock)
        {
            // Only circuit blocks are adjusted, which is what allows CreateShiftTransList to cast
            // ladderBlock to CircuitBlockGrid.
            if (null == ladderBlock as CircuitBlockGrid)
            {
                return false;
            }

            // m_overFlowCell maps a model row to its overflowed positions, grouped by display row.
            // With no entries there is nothing to shift.
            if (m_overFlowCell == null || 0 >= m_overFlowCell.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the max over column info.
        /// </summary>
        /// <param name="transRow">The trans_ row.</param>
        /// <param name="maxOverCount">The max_ over_ count.</param>
        /// <param name="maxOverModelRow">The max_ over_ model_ row.</param>
        private void GetMaxOverColumnInfo(int transRow, ref int maxOverCount, ref int maxOverModelRow)
        {
            foreach (KeyValuePair<int, Dictionary<int, List<GridPos>>> keyValuePair in m_overFlowCell)
            {
                // The comparison is strict, so on a tie the first model row met in enumeration
                // order wins. The caller's starting value of -1 lets even an empty position list
                // be chosen.
                if (keyValuePair.Value.ContainsKey(transRow) && maxOverCount < keyValuePair.Value[transRow].Count)
                {
                    maxOverCount = keyValuePair.Value[transRow].Count;
                    maxOverModelRow = keyValuePair.Key;
                }
            }
        }

        /// <summary>
        /// Creates the shift trans_ list.
        /// </summary>
        /// <param name="transDictionaryBase">The trans_ dictionary_ base.</param>
        /// <param name="transDictionaryNew">The trans_ dictionary_ new.</param>
        /// <param name="transRowOrigin">The trans_ row_ origin.</param>
        /// <param name="maxOverCount">The max_ over_ count.</param>
        /// <param name="maxOverModelRow">The max_ over_ model_ row.</param>
        /// <param name="ladderBlock">The ladder_ block.</param>
        private void CreateShiftTransList(Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>> transDictionaryBase, Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>> transDictionaryNew, int transRowOrigin, int maxOverCount, int maxOverModelRow, LadderBlockGrid ladderBlock)
        {
            // Only rows parallel to the driving model row are candidates for shifting.
            List<int> parallelRows = (ladderBlock as CircuitBlockGrid).GetParallelRows(maxOverModelRow);

            GridPos shiftStartPos = null;
            if (m_overFlowCell.ContainsKey(maxOverModelRow) && m_overFlowCell[maxOverModelRow].ContainsKey(transRowOrigin))
            {
                // The first overflowed position of the driving row at this display row is the
                // anchor where each parallel row is split.
                shiftStartPos = m_overFlowCell[maxOverModelRow][transRowOrigin].First();
            }
            else
            {
                return;
            }

            // Model rows are read as keys 0 to Count - 1 of the new dictionary, so the row keys
            // must run contiguously from zero.
            for (int modelRow = 0; modelRow < transDictionaryBase.Count; modelRow++)
            {
                List<Tuple<GridPos, GridPos, ViewCell>> transList = transDictionaryNew[modelRow];

                GridPos conPos = null;
                if (ladderBlock is CircuitBlockGrid)
                {
                    // conPos looks for a cell on the model row above that lies strictly right of
                    // the view width minus the pointer ColSize.
                    conPos = ((CircuitBlockGrid)ladderBlock).FlatGrid.Cells.Select(p => p.Key).FirstOrDefault(p => p.Row == modelRow - 1 && p.Col > ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize);
                }

                Tuple<GridPos, GridPos, ViewCell> dummyTrans = transList.FirstOrDefault(p => p.Item3 is DummyViewCell);

                //if connect cell or out of pring area，we need to shift
                if (dummyTrans != null || conPos != null)
                {
                    // A row is shifted only if it is parallel to the driving row and also contains
                    // a dummy cell or has the row above reaching past the wrap boundary.
                    if (parallelRows.Contains(modelRow))
                    {
                        int start = -1;
                        start = transList.FindIndex(p => p.Item1.Row == shiftStartPos.Row && p.Item1.Col == shiftStartPos.Col);

                        // Rows with no entry at the anchor position are left as they are.
                        if (-1 == start)
                        {
                            continue;
                        }

                        int wrapCnt = 0;

                        // wrapCnt is this row's own overflow count at the same display row, or 0
                        // if it has none.
                        if (m_overFlowCell.ContainsKey(modelRow) && m_overFlowCell[modelRow].ContainsKey(transRowOrigin))
                        {
                            wrapCnt = m_overFlowCell[modelRow][transRowOrigin].Count;
                        }

                        bool isExistDevice = false;
                        bool isExistBlockOnTheSameLine = false;

                        // The scan starts at the anchor entry itself. Coils set isExistDevice, and
                        // the first other non-blank cell ends the scan as a block on the same
                        // line.
                        for (int colLoop = start; colLoop < transList.Count; colLoop++)
                        {
                            if (transList[colLoop].Item3 is SingleCellElementViewCell && (transList[colLoop].Item3 as SingleCellElementViewCell).Element.IsCoil)
                            {
                                isExistDevice = true;
                            }
                            else if (!(transList[colLoop].Item3 is BlankViewCell))
                            {
                                isExistBlockOnTheSameLine = true;
                                break;
                            }
                        }

                        // A tail holding only coils and blanks is not shifted.
                        if (isExistDevice && !isExistBlockOnTheSameLine)
                        {
                            continue;

                        }

                        // Only rows that overflowed less than the driving row are shifted,
                        // starting just after the anchor. For example, wrapCnt 1 against
                        // maxOverCount 3 shifts, while 3 against 3 does not.
                        if (wrapCnt < maxOverCount)
                        {
                            transList = CreateShiftTransListAtModelRow(ladderBlock as CircuitBlockGrid, transRowOrigin, modelRow, transList, maxOverCount, maxOverModelRow, start + 1);
                        }
                    }

                    // The row list is written back into the working copy, shifted or not.
                    transDictionaryNew[modelRow] = transList;
                }
            }
        }

        /// <summary>
        /// Checks the shift trans_ list.
        /// </summary>
        /// <param name="transDictionaryNew">The trans_ dictionary_ new.</param>
        /// <returns>The out parameter.</returns>
        private bool CheckShiftTransList(Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>> transDictionaryNew)
        {
            foreach (KeyValuePair<int, List<Tuple<GridPos, GridPos, ViewCell>>> transList in transDictionaryNew)
            {
                // Each row list gets its own set, so the same display position may appear in
                // different rows. Positions are compared by GridPos's own equality.
                HashSet<GridPos> gridPosS = new HashSet<GridPos>();
                foreach (Tuple<GridPos, GridPos, ViewCell> curPanelCell in transList.Value)
                {
                    if (!gridPosS.Contains(curPanelCell.Item1))
                    {
                        gridPosS.Add(curPanelCell.Item1);
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
