/*
 * Writes into the ladder grid model. During program generation it marks MC/MCR rows in a newly
 * opened function block (FB) body, inserts an FB block and wires its input and output argument
 * grids from a local-label list. It also deletes coil cells along with their argument cells,
 * writes horizontal and vertical connecting lines, and decides whether a vertical line may be
 * written. Most writes go through m_ladderViewModel.LadderModel with block updates deferred,
 * followed by UpdateLadderBlock or SetIndexScript to refresh the block. WriteLine, WriteVLine and
 * WriteHLine share the field m_modelPos and overwrite it while stepping through positions, so
 * WriteLine re-reads it after the vertical pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    internal partial class LadderModeler
    {
        /// <summary>
        /// Generate projectモードで編集プログラムの再構成中にMC/MCR行選択状態をCreateMCMCRCellモード変更する
        /// （ProjectDataController.GenerateFBBlockをが呼び出し）
        /// </summary>
        private void UpdateMCMCRCellForGenerateFB(ulong fbLdBodyId, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter newFbPlatform, List<Id> mcMcrBlockList)
        {
            try
            {
                // 1.編集対象モデルを作成
                Id _openId = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter.StaticGenerateId();
                ModelManager.GetModelManager().OpenModel(fbLdBodyId, _openId, newFbPlatform, false);
                LadderViewModel ladderViewModel = ModelManager.GetModelManager().GetLadderViewModel(_openId);

                // 2.MC/MRC行選択情報（ブロックからすべてもらう）
                ladderViewModel.LoadNewLadderBlock(mcMcrBlockList);

                // 3.Model更新
                foreach (Id _blockId in mcMcrBlockList)
                {
                    // Ids that do not resolve to a CircuitBlockGrid in the opened model are
                    // skipped.
                    CircuitBlockGrid _circuitBlockGrid = ladderViewModel.LadderModel.GetLadderBlock(_blockId) as CircuitBlockGrid;
                    if (null == _circuitBlockGrid)
                    {
                        continue;
                    }
                    // Rows run up to and including MaxCellRow, and columns run from 0 to below
                    // ColSize. The break only leaves the column loop, so each row passes at most
                    // its leftmost MC or MCR command cell to CheckCreateMCMCRCell, and scanning
                    // resumes on the next row.
                    for (int _rowIndex = 0; _rowIndex <= _circuitBlockGrid.FlatGridEditor.MaxCellRow(); _rowIndex++)
                    {
                        for (int _colIndex = 0; _colIndex < _circuitBlockGrid.Dimension.ColSize; _colIndex++)
                        {
                            GridPos _modelPos = new GridPos(_colIndex, _rowIndex);
                            LadderCellBase _cell = _circuitBlockGrid.GetCell(_modelPos);
                            if (_cell is CommandCell)
                            {
                                // The operator is compared exactly and case-sensitively against
                                // "MC" and "MCR".
                                if ("MC".Equals((_cell as CommandCell).Operator) || "MCR".Equals((_cell as CommandCell).Operator))
                                {
                                    ladderViewModel.LadderModel.CheckCreateMCMCRCell(_blockId, _modelPos, _cell);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Generate projectモードで編集プログラムの再構成中にFBを挿入する
        /// （ProjectDataController.GenerateFBBlockをが呼び出し）
        /// </summary>
        private Id InsertGeneratedFBBlock(ulong fbPouId, string fbinstanceName, Id insertPosBlockId, List<GenerateFBLocalLabelInfo> generateFBData)
        {
            // An empty instance name or a POU id of 0 returns null with nothing inserted, as does
            // a POU name with no FB definition below.
            if (string.IsNullOrEmpty(fbinstanceName) || fbPouId == 0)
            {
                return null;
            }

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou _fbPou = m_platformAdapter.GetPouElement(fbPouId);

            // 3.挿入位置を指定してFBブロックを挿入する
            FunctionBlockDef fbDefInfo = m_platformAdapter.GetFunctionBlockDef(_fbPou.Name);
            if (null == fbDefInfo)
            {
                return null;
            }

            // An instance name with no entry in the label database still yields an FB, built
            // around an UndefinedLabel that carries the name, so insertion does not stop on an
            // unregistered instance.
            LabelInfo labelInfo = m_platformAdapter.LabelDatabase.LookupByName(fbinstanceName);
            Variable fbLabel = null;
            if (labelInfo == null)
            {
                fbLabel = new UndefinedLabel(fbinstanceName);
            }
            else
            {
                fbLabel = labelInfo.Label;
            }

            FunctionBlockGrid insGrid = new FunctionBlockGrid(new FunctionBlock(fbDefInfo, fbLabel, true));
            // The block is inserted relative to insertPosBlockId, and the returned id is used to
            // fetch the composite grid. Inputs are wired first, then outputs, and the index script
            // is refreshed once for the whole block.
            Id newFbId = m_ladderViewModel.InsertNewFunctionBlock(insertPosBlockId, insGrid, -1, -1, false);
            FunctionBlockCompositeGrid fbGrid = (m_ladderViewModel.LadderModel.GetLadderBlock(newFbId) as FunctionBlockCompositeGrid);

            // 4.fbGrid.InGridsに対して、ArgGridを設定する
            SetFBInGrids(newFbId, fbGrid, generateFBData);

            // 5.fbGrid.OutGridsに対して、ArgGridを設定する
            SetFBOutGrids(newFbId, fbGrid, generateFBData);

            // 6.symbol設定
            m_ladderViewModel.LadderModel.SetIndexScript(newFbId);

            return newFbId;
        }

        /// <summary>
        /// Wires each input argument grid: index idx is written on row idx+1 at column
        /// PointerGridGeometry.ColSize, with the connect line one column to the right, so input 0
        /// lands on row 1. An input named EN in any letter case gets an "LD TRUE" contact and a
        /// right connection. Any other input is wired only if exactly one entry in InOutLabelList
        /// has a szDecName that exactly matches the argument name, in which case that entry's
        /// szSrcName is used. Zero or duplicate matches leave the input unwired.
        /// </summary>
        private void SetFBInGrids(Id fbBlockId, FunctionBlockCompositeGrid targetFBBlockGrid, List<GenerateFBLocalLabelInfo> InOutLabelList)
        {
            for (int idx = 0; idx < targetFBBlockGrid.InGrids.Count; idx++)
            {
                // 指定位置（C2相当）にNC状態でセット
                GridPos writePos = new GridPos(PointerGridGeometry.ColSize, idx + 1);
                GridPos connectPos = new GridPos(PointerGridGeometry.ColSize + 1, idx + 1);

                ArgGrid argGrid = targetFBBlockGrid.InGrids[idx];
                Label argLabel = argGrid.Label as Label;
                if (argLabel != null)
                {
                    string argLabelName = m_platformAdapter.VariableToUserString(argLabel);
                    if (argLabelName != null)
                    {
                        // Only the EN check ignores case, using the current culture. The szDecName
                        // lookup below uses string.Equals, which is case-sensitive.
                        if (argLabelName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("EN"))
                        {
                            CreateSingleElement(fbBlockId, writePos, "LD TRUE", false, null);
                            ChangeConnectLines(fbBlockId, connectPos, Common.ConnectDirection.Right, false);
                        }
                        else
                        {
                            // Pou領域のローカル変数でRENEWEDフラグの立っているデータ群からFB変数名でローカル変数を取得
                            IEnumerable<GenerateFBLocalLabelInfo> searchitem = InOutLabelList.Where(val => val.szDecName.Equals(argLabelName));
                            string argCellName = null;
                            if (1 == searchitem.Count<GenerateFBLocalLabelInfo>())
                            {
                                argCellName = searchitem.First<GenerateFBLocalLabelInfo>().szSrcName;
                            }

                            if (argCellName != null)
                            {
                                // Circuit-block arguments get an "LD" contact plus a right
                                // connection. Variable arguments get a POU block variable at
                                // writePos and no connect line.
                                if (argGrid is CircuitBlockArgGrid)
                                {
                                    CreateSingleElement(fbBlockId, writePos, "LD " + argCellName, false, null);
                                    ChangeConnectLines(fbBlockId, connectPos, Common.ConnectDirection.Right, false);
                                }
                                else if (argGrid is VariableArgGrid)
                                {
                                    CreatePouBlockVariable(fbBlockId, writePos, argCellName);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wires each output argument grid in the same way as inputs, with three differences. The
        /// column is OutNameCol plus PointerGridGeometry.ColSize, there is no EN special case, and
        /// a circuit-block argument gets an "OUT" coil with no connect-line call. The row is again
        /// idx+1, and only a single exact szDecName match is used.
        /// </summary>
        private void SetFBOutGrids(Id fbBlockId, FunctionBlockCompositeGrid targetFBBlockGrid, List<GenerateFBLocalLabelInfo> InOutLabelList)
        {
            for (int idx = 0; idx < targetFBBlockGrid.OutGrids.Count; idx++)
            {
                // 指定位置（C2相当）にセット
                GridPos writePos = new GridPos(targetFBBlockGrid.Geometry.OutNameCol + PointerGridGeometry.ColSize, idx + 1);

                ArgGrid argGrid = targetFBBlockGrid.OutGrids[idx];
                Label argLabel = argGrid.Label as Label;
                if (argLabel != null)
                {
                    string argLabelName = m_platformAdapter.VariableToUserString(argLabel);
                    if (argLabelName != null)
                    {
                        // Pou領域のローカル変数でRENEWEDフラグの立っているデータ群からFB変数名でローカル変数を取得
                        IEnumerable<GenerateFBLocalLabelInfo> searchitem = InOutLabelList.Where(val => val.szDecName.Equals(argLabelName));
                        string argCellName = null;
                        if (1 == searchitem.Count<GenerateFBLocalLabelInfo>())
                        {
                            argCellName = searchitem.First<GenerateFBLocalLabelInfo>().szSrcName;
                        }

                        if (argCellName != null)
                        {
                            if (argGrid is CircuitBlockArgGrid)
                            {
                                CreateSingleElement(fbBlockId, writePos, "OUT " + argCellName, false, null);
                            }
                            else if (argGrid is VariableArgGrid)
                            {
                                CreatePouBlockVariable(fbBlockId, writePos, argCellName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///	指定モデル位置からコイルが連続している数を検索し削除する
        /// </summary>
        internal void DeleteCoilCells(Id blockID, GridPos modelPos, bool updateBlock = true)
        {
            // Forwards with createSymbol set to true, so the index script is refreshed after each
            // deleted cell.
            DeleteCoilCells(blockID, modelPos, true, updateBlock);
        }

        /// <summary>
        ///	指定モデル位置からコイルが連続している数を検索し削除する
        /// </summary>
        internal void DeleteCoilCells(Id blockID, GridPos modelPos, bool createSymbol, bool updateBlock = true)
        {
            // An argument cell steps left by Offset+1 to reach its owning command cell: an
            // argument at column 10 with Offset 1 moves to column 8.
            LadderCellBase targetCell = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);

            if ((targetCell is CommandCell) || (targetCell is ArgumentCell))
            {
                if (targetCell is ArgumentCell)	// 引数セルならMC/MCR命令位置に移動
                {
                    modelPos = new GridPos(modelPos.Col - (targetCell as ArgumentCell).Offset - 1, modelPos.Row);
                    targetCell = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);
                }

                // Deletes from right to left, from Col+ArgumentCount down to Col, removing the
                // command and all its argument cells. For example, ArgumentCount 2 at column 8
                // deletes columns 10, 9 and 8.
                for (int colIndex = (targetCell as CommandCell).ArgumentCount; 0 <= colIndex; colIndex--)
                {
                    GridPos _currentPos = new GridPos(modelPos.Col + colIndex, modelPos.Row);
                    m_ladderViewModel.LadderModel.DeleteCell(blockID, _currentPos, updateBlock);
                    if (true == createSymbol)
                    {
                        m_ladderViewModel.LadderModel.SetIndexScript(blockID);
                    }
                }
            }
            else if ((targetCell is SingleCellElementCell) && ((targetCell as SingleCellElementCell).Operator == "c"))
            {
                m_ladderViewModel.LadderModel.DeleteCell(blockID, modelPos, updateBlock);
                m_ladderViewModel.LadderModel.SetIndexScript(blockID);
            }
        }

        /// <summary>
        /// Clears an existing command that sits at modelPos or inside the column span that
        /// registCell's arguments would cover. It deletes only the first command found, then
        /// returns.
        /// </summary>
        internal void DeleteCoilCells(Id blockId, GridPos modelPos, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.LadderCellBase registCell)
        {
            if (m_ladderViewModel.LadderModel.GetCell(blockId, modelPos) is CommandCell)
            {
                // With a single bool argument, this call resolves to the overload whose optional
                // parameter needs no default, so updateBlock is false. That overload then runs the
                // deletion with createSymbol true.
                DeleteCoilCells(blockId, modelPos, false);
                return;
            }
            // If registCell is not a command, argumentCount stays 0 and no columns to the right
            // are checked.
            int argumentCount = 0;
            if (registCell is CommandCell)
            {
                argumentCount = (registCell as CommandCell).ArgumentCount;
            }

            // Checks columns Col+1 through Col+argumentCount from left to right. For example, with
            // an argumentCount of 2 at column 5, columns 6 and 7 are checked.
            for (int i = 1; argumentCount >= i; i++)
            {
                GridPos _currentPos = new GridPos(modelPos.Col + i, modelPos.Row);
                if (m_ladderViewModel.LadderModel.GetCell(blockId, _currentPos) is CommandCell)
                {
                    DeleteCoilCells(blockId, _currentPos, false);
                    return;
                }
            }
        }

        internal CircuitElementArg CreateArgClassifyVariable(string argument)
        {
            // The user string is converted to a variable by the platform adapter and wrapped as a
            // variable argument.
            return new CircuitElementVariableArg(m_platformAdapter.UserStringToVariable(argument));
        }

        internal void AddCellHLine(Id blockID, GridPos modelPos, int count, bool updateBlock = true)
        {
            // i is incremented inside the GridPos construction, so cells Col to Col+count-1 are
            // written: column 3 with count 2 writes columns 3 and 4. A count of 0 or less writes
            // nothing, but the index script is still refreshed.
            for (int i = 0; i < count; )
            {
                GridPos _currentPos = new GridPos(modelPos.Col + i++, modelPos.Row);
                m_ladderViewModel.LadderModel.SetCell(blockID, _currentPos, new HLineCell(), updateBlock);
            }
            m_ladderViewModel.LadderModel.SetIndexScript(blockID);
        }

        protected CircuitShiftPos WriteLine(Id blockID, GridPos viewPos, int rowCount, int colCount, bool writeMode, bool blankOnlyOverWrite = false)
        {
            // The view position is converted once and stored in m_modelPos. The vertical pass
            // reads m_modelPos and may move it and return a different block id, which the
            // horizontal pass then uses.
            GridPos _modelPos = ConvertToModelPosition(blockID, viewPos);
            m_modelPos = _modelPos;

            if (0 < rowCount)
            {
                blockID = WriteVLine(blockID, m_modelPos, rowCount, writeMode);
            }

            if (0 != colCount)
            {
                // The horizontal pass starts from m_modelPos as left after the vertical pass.
                // PositionLightShift may then adjust both the start position and colCount through
                // ref.
                _modelPos = m_modelPos;
                PositionLightShift(ref _modelPos, ref colCount);

                if (blankOnlyOverWrite)
                {
                    // In blank-only mode, a horizontal line may overwrite blank cells. It may also
                    // overwrite, in a POU composite block, the last column before the pointer area
                    // when the view cell there is a coil. Any other occupied cell is kept.
                    WriteHLine(blockID, _modelPos, colCount, writeMode, (id, Pos) =>
                    {
                        if (m_ladderViewModel.LadderModel.GetCell(id, Pos) is BlankCell)
                        {
                            return true;
                        }
                        else if (m_ladderViewModel.LadderModel.GetLadderBlock(id) is PouCompositeGrid &&
                                     TotalColCount - PointerGridGeometry.ColSize == Pos.Col)
                        {
                            Mileria.GXW3.Domain.Managed.Grid.GridPos viewpos = m_ladderViewModel.ConvertToViewPos(id, Pos);
                            if (IsCoilsViewCell(id, viewpos))
                            {
                                return true;
                            }
                        }
                        return false;
                    });
                }
                else
                {
                    WriteHLine(blockID, _modelPos, colCount, writeMode, (id, Pos) => { return true; });
                }
            }

            // The returned cursor is at column Col+colCount, clamped to TotalColCount-ColSize, and
            // at row Row+rowCount. With a TotalColCount of 12 and a ColSize of 1, column 9 plus 4
            // gives 13, which clamps to 11.
            int shiftCol = _modelPos.Col + colCount;
            if (TotalColCount - PointerGridGeometry.ColSize < shiftCol)
            {
                shiftCol = TotalColCount - PointerGridGeometry.ColSize;
            }
            return new CircuitShiftPos(blockID,
                m_ladderViewModel.ConvertToViewPos(blockID, new GridPos(shiftCol, _modelPos.Row + rowCount)));
        }

        protected Id WriteVLine(Id blockID, GridPos modelPos, int rowCount, bool isConnected)
        {
            Id _changeBlockId = blockID;
            List<Tuple<Id, List<int>>> _modelPositions = new List<Tuple<Id, List<int>>>();

            // For the max block id, positions come from GetModelUpPositions, and rowCount rows are
            // first added to the first block returned. Other blocks take rowCount positions below
            // modelPos.
            if (IsMaxBlockID(blockID))
            {
                _modelPositions = GetModelUpPositions(blockID);
                AddRowsForCircuitBlock(m_ladderViewModel.LadderModel, _modelPositions[0].Item1, rowCount);
            }
            else
            {
                _modelPositions = GetModelPositions(blockID, modelPos, rowCount, isConnected);
            }

            // Cells change only when the column is greater than 1; otherwise blockID is returned
            // and nothing is written. Each touched block is adjusted, has each row set at
            // modelPos.Col with the update deferred, and is then marked untranslated.
            if (1 < modelPos.Col)
            {
                foreach (Tuple<Id, List<int>> modelRows in _modelPositions)
                {
                    _changeBlockId = modelRows.Item1;

                    AdjustmentModel(m_ladderViewModel, _changeBlockId);

                    foreach (int rows in modelRows.Item2)
                    {
                        m_modelPos = new GridPos(modelPos.Col, rows);
                        SetConnected(_changeBlockId, m_modelPos, isConnected, false);
                    }
                    m_ladderViewModel.LadderModel.SetTranslatedBlock(_changeBlockId, false);
                }

                if (!IsMaxBlockID(blockID))
                {
                    m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);

                    // 回路ブロック内で縦結線の範囲が以上になるなとき繋げる
                    if (PointerGridGeometry.ModelColSize < modelPos.Col)
                    {
                        BindCircuitBlockList(blockID, _modelPositions, isConnected);
                    }
                    _changeBlockId = blockID;
                }
            }

            return _changeBlockId;
        }

        protected void WriteHLine(Id blockID, GridPos modelPos, int colCount, bool isConnected, Func<Id, GridPos, bool> connectCondition)
        {
            // For the max block id, a connecting write first inserts one circuit block and writes
            // into that block. A disconnecting write stays on the given id.
            if (IsMaxBlockID(blockID))
            {
                if (isConnected)
                {
                    blockID = InsertCircuitBlock(blockID, 1);
                }
            }

            for (int i = modelPos.Col; modelPos.Col + colCount > i; i++)
            {
                m_modelPos = new GridPos(i, modelPos.Row);

                if (isConnected)
                {
                    if (connectCondition(blockID, m_modelPos))
                    {
                        m_ladderViewModel.LadderModel.SetCell(blockID, m_modelPos, new HLineCell(), false);
                    }
                }
                else
                {
                    // Disconnecting replaces only HLineCell cells with blanks, so other elements
                    // in the span survive.
                    if (m_ladderViewModel.LadderModel.GetCell(blockID, m_modelPos) is HLineCell)
                    {
                        m_ladderViewModel.LadderModel.SetCell(blockID, m_modelPos, new BlankCell(), false);
                    }
                }
            }

            // Cells were set with the update deferred, so a single block update and one
            // index-script refresh cover the whole span.
            m_ladderViewModel.LadderModel.UpdateLadderBlock(blockID);
            m_ladderViewModel.LadderModel.SetIndexScript(blockID);
        }

        protected bool CanWriteLineConnection(Common.ConnectDirection connectDirection, ref Id blockID, ref GridPos modelPos, ref LadderCellBase ladderCellBase)
        {
            bool isConnected = false;

            // Left inspects the cell to the left of modelPos, and Right inspects modelPos itself.
            // A connection is allowed only when that cell is blank, and the inspected cell is
            // returned through ladderCellBase. Up and Down may rewrite blockID and modelPos. Any
            // other direction returns false and leaves the refs unchanged.
            switch (connectDirection)
            {
                case Common.ConnectDirection.Left:
                case Common.ConnectDirection.Right:
                    GridPos currentPos = modelPos;
                    if (Common.ConnectDirection.Left == connectDirection)
                    {
                        currentPos = new GridPos(modelPos.Col - 1, modelPos.Row);
                    }
                    ladderCellBase = m_ladderViewModel.LadderModel.GetCell(blockID, currentPos);
                    if (ladderCellBase is BlankCell)
                    {
                        isConnected = true;
                    }
                    break;
                case Common.ConnectDirection.Up:
                case Common.ConnectDirection.Down:
                    isConnected = GetVLineWriteMode(connectDirection, ref blockID, ref modelPos);
                    break;
                default:
                    return false;
            }

            return isConnected;
        }

        private bool GetVLineWriteMode(Common.ConnectDirection connectDirection, ref Id blockId, ref GridPos modelPos)
        {
            bool isConnected = false;
            LadderBlockGrid ladderBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);

            // Only circuit blocks and POU composite grids are handled. Any other block kind throws
            // CIRCUIT_ELEMENT_UNEDITABLE.
            if (ladderBlock is CircuitBlockGrid)
            {
                isConnected = GetVLineWriteModeForCircuitBlock(connectDirection, ref blockId, ref modelPos);
            }
            else if (ladderBlock is PouCompositeGrid)
            {
                isConnected = GetVLineWriteModeForPouBlock(connectDirection, ref blockId, ref modelPos);
            }
            else
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            return isConnected;
        }

        /// <summary>
        /// 縦線記入モード取得
        /// </summary>
        private bool GetVLineWriteModeForCircuitBlock(Common.ConnectDirection connectDirection, ref Id blockID, ref GridPos modelPos)
        {
            Id _changeBlockId = blockID;
            GridPos _changeModelPos = modelPos;

            // For Down, the upper cell is the given position, and the lower cell is the first row
            // GetModelPositions yields one row below it, which may be in another block.
            if (Common.ConnectDirection.Down == connectDirection)
            {
                List<Tuple<Id, List<int>>> _modelPositions = GetModelPositions(blockID, modelPos, 1, true);
                _changeBlockId = _modelPositions[0].Item1;
                _changeModelPos = new GridPos(modelPos.Col, _modelPositions[0].Item2[0]);
            }
            else
            {
                // For Up, the given position becomes the lower cell and the row above becomes the
                // upper cell, returned through modelPos. At row 0 the upper cell moves to the row
                // above the first position from GetModelUpPositions, in that block, whose model is
                // adjusted first if it differs from blockID.
                GridPos _currentPos = new GridPos(modelPos.Col, _changeModelPos.Row - 1);
                if (_changeModelPos.Row == 0)
                {
                    List<Tuple<Id, List<int>>> _modelPositions = GetModelUpPositions(_changeBlockId);
                    if (!_modelPositions[0].Item1.Equals(blockID))
                    {
                        AdjustmentModel(m_ladderViewModel, _modelPositions[0].Item1, null, false, false);
                    }

                    blockID = _modelPositions[0].Item1;
                    _currentPos = new GridPos(modelPos.Col, _modelPositions[0].Item2[0] - 1);
                }
                modelPos = _currentPos;
            }

            // 下に罫線がないかを判定
            bool isConnected = false;
            // If a vertical line already connects at the lower cell, the method returns false
            // without checks. Otherwise both view cells must be editable and the lower cell must
            // map to a view position other than (-1,-1), or CIRCUIT_ELEMENT_UNEDITABLE is thrown.
            if (!m_ladderViewModel.LadderModel.IsVLineConnected(_changeBlockId, _changeModelPos))
            {
                Mileria.GXW3.Domain.Managed.Grid.GridPos _currentViewPos = m_ladderViewModel.ConvertToViewPos(blockID, modelPos);
                Mileria.GXW3.Domain.Managed.Grid.GridPos _lowerViewPos = m_ladderViewModel.ConvertToViewPos(_changeBlockId, _changeModelPos);

                // 上セルを判定
                ViewCell _viewCell = m_ladderViewModel.GetCell(blockID, _currentViewPos);
                if (false == IsEditableViewCellToWriteVLine(_viewCell))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                // 下セルを判定
                if (_lowerViewPos.IsPos(-1, -1))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                _viewCell = m_ladderViewModel.GetCell(_changeBlockId, _lowerViewPos);
                if (false == IsEditableViewCellToWriteVLine(_viewCell))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                isConnected = true;
            }

            return isConnected;
        }
    }

}
