/*
 * Pastes one copied ladder cell into a grid block, choosing a handler by the runtime type of the
 * copy data. PasteToCellCommand looks the type up in m_PasteCommandDictionary and calls the
 * matching handler. Each handler first rejects positions that fail IsPos, then checks its own
 * copy-data type, builds a cell and registers it in the ladder model. The instruction-based
 * handlers share m_circuitElementCasheList, which maps an instruction string to its translated
 * CircuitElement so that repeated pastes of the same text skip translation. Coil instructions are
 * moved to a right-end position, with a horizontal line drawn up to it. The ShiftModelPos result
 * may be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    partial class PasteOperator
    {

        #region メソッド

        /// <summary>
        /// セルペースト処理
        /// </summary>
        /// <param name="blockId">blockId</param>
        /// <param name="modelPos">セル貼り付け位置(Model座標系)</param>
        /// <param name="copyPasteCell">貼り付けデータ</param>
        /// <param name="isBlockPaste">塊貼り付けフラグ</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjusntment">IST調整処理実施フラグ</param>
        /// <returns>セルペーストの結果</returns>
        /// <remarks>外部変更要因有:無))</remarks>
        private ShiftModelPos PasteToCellCommand(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, bool isBlockPaste, UserStringToCircuitElementTranslator us2ce, bool bDoIstAdjusntment = true)
        {
            // Stays null when no copy data is given, so a null copyPasteCell is a no-op that
            // returns null rather than an error.
            ShiftModelPos shiftModelPos = null;
            if (null != copyPasteCell)
            {
                PasteTo pasteTo;
                // The lookup uses the exact runtime type from GetType, so a subclass of a
                // registered copy type finds no handler unless it is registered itself.
                if (m_PasteCommandDictionary.TryGetValue(copyPasteCell.GetType(), out pasteTo))
                {
                    // The handler receives every argument unchanged; what it returns is handed
                    // straight back to the caller.
                    shiftModelPos = pasteTo(blockId, modelPos, copyPasteCell, isBlockPaste, us2ce, bDoIstAdjusntment);
                }
                else
                {
                    // An unregistered copy type is reported as an uneditable element instead of
                    // being skipped, so the caller's paste stops here.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }
            // Either null or the handler's result.
            return shiftModelPos;
        }

        /// <summary>
        /// 空きSEG貼り付け処理
        /// </summary>
        /// <param name="blockId">blockId</param>
        /// <param name="modelPos">セル貼り付け位置(Model座標系)</param>
        /// <param name="copyPasteCell">貼り付けデータ</param>
        /// <param name="isBlockPaste">塊貼り付けフラグ</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjusmtnemt">IST調整処理実施フラグ</param>
        /// <returns>空きSEG貼り付けの結果(nullの可能性有り）)</returns>
        /// <remarks>外部変更要因有:No)</remarks>
        private ShiftModelPos PasteToBlankCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, bool isBlockPaste, UserStringToCircuitElementTranslator us2ce, bool bDoIstAdjusmtnemt = true)
        {
            ShiftModelPos shiftModelPos = null;
            // IsPos decides whether modelPos is usable as a model coordinate; when it is not,
            // nothing is changed and null is returned.
            if (!IsPos(modelPos))
            {
                //  モデル座標系ではない
                return shiftModelPos;
            }
            // The handler only acts on its own copy type; any other type falls through and null is
            // returned without touching the grid.
            if (copyPasteCell is BlankCellCopyPasteCell)
            {
                // A fresh BlankCell is registered, carrying over the vertical-line connection
                // state that was recorded at copy time.
                shiftModelPos = RegistCellToArgumentCorrect(blockId, modelPos, new BlankCell(), copyPasteCell.IsVLineConnected);
            }
            return shiftModelPos;
        }

        /// <summary>
        /// 横線貼り付け処理
        /// </summary>
        /// <param name="blockId">blockId</param>
        /// <param name="modelPos">セル貼り付け位置(Model座標系)</param>
        /// <param name="copyPasteCell">貼り付けデータ</param>
        /// <param name="isBlockPaste">塊貼り付けフラグ</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjusmtnemt">IST調整処理実施フラグ</param>
        /// <returns>横線貼り付けの結果(nullの可能性有り）)</returns>
        /// <remarks>外部変更要因有:No)</remarks>
        private ShiftModelPos PasteToHLineCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, bool isBlockPaste, UserStringToCircuitElementTranslator us2ce, bool bDoIstAdjusmtnemt = true)
        {
            ShiftModelPos shiftModelPos = null;
            if (!IsPos(modelPos))
            {
                //  モデル座標系ではない
                return shiftModelPos;
            }
            if (copyPasteCell is HLineCellCopyPasteCell)
            {
                // Same path as the blank cell, but registers a new HLineCell with the copied
                // vertical-line connection flag.
                shiftModelPos = RegistCellToArgumentCorrect(blockId, modelPos, new HLineCell(), copyPasteCell.IsVLineConnected);
            }
            return shiftModelPos;
        }

        /// <summary>
        /// 単一SEG貼り付け処理
        /// </summary>
        /// <param name="blockId">blockId</param>
        /// <param name="modelPos">セル貼り付け位置(Model座標系)</param>
        /// <param name="copyPasteCell">貼り付けデータ</param>
        /// <param name="isBlockPaste">塊貼り付けフラグ</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjusmtnemt">IST調整処理実施フラグ</param>
        /// <returns>単一SEG貼り付けの結果(nullの可能性有り）)</returns>
        /// <remarks>(外部変更要因有:Yes)</remarks>
        private ShiftModelPos PasteToSingleCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, bool isBlockPaste, UserStringToCircuitElementTranslator us2ce, bool bDoIstAdjusmtnemt = true)
        {
            ShiftModelPos shiftModelPos = null;
            if (!IsPos(modelPos))
            {
                // モデル座標系ではない
                return shiftModelPos;
            }
            if (copyPasteCell is SingleCellCopyPasteCell)
            {
                SingleCellCopyPasteCell singleCellCopyPasteCell = copyPasteCell as SingleCellCopyPasteCell;

                CircuitElement circuitElement = null;

                // The cache key is the raw Instruction string, so two pastes of the same text
                // share one translation.
                if (m_circuitElementCasheList.ContainsKey(singleCellCopyPasteCell.Instruction) == false)
                {
                    // A translator passed in by the caller takes priority; otherwise the platform
                    // adapter converts the string.
                    if (null != us2ce)
                    {
                        circuitElement = us2ce.Translate(singleCellCopyPasteCell.Instruction);
                    }
                    else
                    {
                        circuitElement = m_platformAdapter.UserStringToCircuitElement(singleCellCopyPasteCell.Instruction);
                    }
                    // Only reached when the key is absent, so Add cannot hit a duplicate key here.
                    m_circuitElementCasheList.Add(singleCellCopyPasteCell.Instruction, circuitElement);
                }
                else
                {
                    CircuitElement circuitElementDummy = null;
                    circuitElementDummy = m_circuitElementCasheList[singleCellCopyPasteCell.Instruction];
                    // A cache hit is not reused as is: a new CircuitElement is built from the
                    // cached Operator and Args with a new empty dictionary, so each pasted cell
                    // holds its own element object.
                    circuitElement = new CircuitElement(circuitElementDummy.Operator, circuitElementDummy.Args, new Dictionary<string, string>());
                }

                //  Cell登録
                SingleCellElementCell registCell = new SingleCellElementCell(circuitElement);

                //  Coilなら右端cellを登録して後で命令cellを登録する
                if (circuitElement.IsCoil)
                {
                    //  右端登録Cellに移動
                    GridPos registPos = m_ladderModeler.GetCoilsCellPosition(blockId, modelPos, true);

                    //  Commnet設定
                    NoteCellCopyPasteCell noteCellCopyPasteCell = singleCellCopyPasteCell.NoteCellCopyPasteCell ?? new NoteCellCopyPasteCell();
                    // GetCommentCopyPasteCell receives the copied comment text, a converter that
                    // turns text into a Note, and a fallback that reads the note currently at the
                    // coil's right-end position.
                    registCell.Element.Note = (Note)GetCommentCopyPasteCell(noteCellCopyPasteCell.Comment,
                                val => CommentConverter.ConvertStringToNoteElement(val),
                                () => GetNoteCellElement(blockId, registPos));

                    //  横線登録
                    AddCellHLine(blockId, modelPos, registPos.Col - modelPos.Col, false);

                    //  右端登録Cell右側Cellコネクトをオフにして、命令列終端を判断できなくなるのを対応する
                    int registCol = m_ladderViewModel.LadderModel.GetLadderBlock(blockId).Dimension.ColSize;
                    // The span runs from the paste column to the block width; for example ColSize
                    // 12 and a paste at column 3 gives 9 columns that have their connections
                    // switched off.
                    m_ladderModeler.SetConnectedOffForCoilRegist(blockId, modelPos, registCol - modelPos.Col);

                    // From here on the coil is registered at the right-end position rather than
                    // where the paste started.
                    modelPos = registPos;
                }

                //  PasteCelll
                shiftModelPos = RegistCellToArgumentCorrect(blockId, modelPos, registCell, singleCellCopyPasteCell.IsVLineConnected);
            }
            // Null when the copy type did not match; otherwise the result of
            // RegistCellToArgumentCorrect.
            return shiftModelPos;
        }

        /// <summary>
        /// 無引数SEG貼り付け処理
        /// </summary>
        /// <param name="blockId">blockId</param>
        /// <param name="modelPos">セル貼り付け位置(Model座標系)</param>
        /// <param name="copyPasteCell">貼り付けデータ</param>
        /// <param name="isBlockPaste">塊貼り付けフラグ</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjusmtnemt">IST調整処理実施フラグ</param>
        /// <returns>無引数SEG貼り付けの結果(nullの可能性有り）)</returns>
        /// <remarks>外部変更要因有:無))</remarks>
        private ShiftModelPos PasteToNoArgCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, bool isBlockPaste, UserStringToCircuitElementTranslator us2ce, bool bDoIstAdjusmtnemt = true)
        {
            ShiftModelPos shiftModelPos = null;
            if (!IsPos(modelPos))
            {
                // モデル座標系ではない
                return shiftModelPos;
            }
            if (copyPasteCell is NoArgCellCopyPasteCell)
            {
                NoArgCellCopyPasteCell noArgCellCopyPasteCell = copyPasteCell as NoArgCellCopyPasteCell;

                CircuitElement circuitElement = null;

                // Unlike the other instruction handlers, this one keys on InstructionName and
                // always translates through the platform adapter, ignoring us2ce.
                if (m_circuitElementCasheList.ContainsKey(noArgCellCopyPasteCell.InstructionName) == false)
                {
                    circuitElement = m_platformAdapter.UserStringToCircuitElement(noArgCellCopyPasteCell.InstructionName);
                    m_circuitElementCasheList.Add(noArgCellCopyPasteCell.InstructionName, circuitElement);
                }
                else
                {
                    CircuitElement circuitElementDummy = null;
                    circuitElementDummy = m_circuitElementCasheList[noArgCellCopyPasteCell.InstructionName];
                    // On a cache hit a new element is built from the cached Operator and Args, as
                    // in the single-cell handler.
                    circuitElement = new CircuitElement(circuitElementDummy.Operator, circuitElementDummy.Args, new Dictionary<string, string>());
                }
                // The no-argument instruction becomes a CommandCell; no argument cells are written
                // after it.
                shiftModelPos = RegistCellToArgumentCorrect(blockId, modelPos, new CommandCell(circuitElement), noArgCellCopyPasteCell.IsVLineConnected);
            }
            return shiftModelPos;
        }

        /// <summary>
        /// 命令SEG貼り付け処理
        /// </summary>
        /// <param name="blockId">blockId</param>
        /// <param name="modelPos">セル貼り付け位置(Model座標系)</param>
        /// <param name="copyPasteCell">貼り付けデータ</param>
        /// <param name="isBlockPaste">塊貼り付けフラグ</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjusmtnemt">IST調整処理実施フラグ</param>
        /// <returns>命令SEG貼り付けの結果(nullの可能性有り）)</returns>
        /// <remarks>外部変更要因有:Yes)</remarks>
        private ShiftModelPos PasteToCommandCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, bool isBlockPaste, UserStringToCircuitElementTranslator us2ce, bool bDoIstAdjusmtnemt = true)
        {
            ShiftModelPos shiftModelPos = null;
            if (!IsPos(modelPos))
            {
                // モデル座標系ではない
                return shiftModelPos;
            }
            if (copyPasteCell is CommandCellCopyPasteCell)
            {
                CommandCellCopyPasteCell commandCellCopyPasteCell = copyPasteCell as CommandCellCopyPasteCell;
                // The separator used to rebuild the instruction string is a single space.
                char[] split = new char[] { ' ' };
                string[] element = StringOperator.SplitString(commandCellCopyPasteCell.Instruction);
                // Every token after the instruction name is an argument; for "MOV D0 D1" the split
                // gives 3 tokens, so argCount is 2 and two argument cells follow the command.
                int argCount = element.Length - 1;
                element[0] = EditorCommon.ConvCommandName(element[0]);//命令名先頭の大文字小文字を正規化しておく
                CircuitElement circuitElement = null;

                // The normalized, space-joined string is both the text that gets translated and
                // the cache key.
                string instructionElement = String.Join(new string(split), element);

                if (m_circuitElementCasheList.ContainsKey(instructionElement) == false)
                {
                    if (null != us2ce)
                    {
                        circuitElement = us2ce.Translate(instructionElement);
                    }
                    else
                    {
                        circuitElement = m_platformAdapter.UserStringToCircuitElement(instructionElement);
                    }
                    m_circuitElementCasheList.Add(instructionElement, circuitElement);
                }
                else
                {
                    CircuitElement circuitElementDummy = null;
                    circuitElementDummy = m_circuitElementCasheList[instructionElement];
                    // On a cache hit a new element is built from the cached Operator and Args, so
                    // pasted cells do not share one element.
                    circuitElement = new CircuitElement(circuitElementDummy.Operator, circuitElementDummy.Args, new Dictionary<string, string>());
                }

                //  階梯Model取得
                LadderBlockGrid ladderBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);

                //  FBにMC/MCR命令が記述されているか
                if ("MC" == circuitElement.OperatorType || "MCR" == circuitElement.OperatorType)
                {
                    // MC and MCR are refused inside a PouCompositeGrid block, and the exception is
                    // raised before anything in the grid is changed.
                    if (ladderBlock is PouCompositeGrid)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.Error_In_FB_Paste);
                    }
                }

                //  Cell登録
                CommandCell registCommandCell = new CommandCell(circuitElement);

                //  Coilなら右端cellを登録して後で命令cellを登録する
                if (circuitElement.IsCoil)
                {

                    //  右端登録Cellに移動
                    GridPos registPos = m_ladderModeler.GetCoilsCellPosition(blockId, modelPos, true);
                    // "ブロック貼り付けで、右端がすでに配置されていたらModelPosをそのままにする

                    if (!isBlockPaste)
                    {
                        // A non-block paste adjusts the coil position through
                        // RegistCoilsCellPosition using the argument count; a block paste keeps
                        // the position from GetCoilsCellPosition.
                        registPos = m_ladderModeler.RegistCoilsCellPosition(blockId, registPos, argCount);
                    }

                    //  Commnet設定
                    NoteCellCopyPasteCell noteCellCopyPasteCell = commandCellCopyPasteCell.NoteCellCopyPasteCell ?? new NoteCellCopyPasteCell();

                    //  Comment取得位置(行の最大列)
                    LadderBlockGrid coilBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
                    // maxCol is the column where the existing coil comment is read; block types
                    // other than the two below leave it at 0.
                    int maxCol = 0;
                    if (coilBlock is CircuitBlockGrid)
                    {
                        // In a circuit block it is one past the last used column of the coil row.
                        maxCol = (coilBlock as CircuitBlockGrid).FlatGridEditor.MaxColInRow(registPos.Row) + 1;
                    }
                    else if (coilBlock is PouCompositeGrid)
                    {
                        // In a composite block only the CircuitBlockArgGrid entries of OutGrids
                        // are considered.
                        foreach (ArgGrid argGrid in (coilBlock as PouCompositeGrid).OutGrids.Where(ag => ag is CircuitBlockArgGrid))
                        {
                            // Cells outside row 0 count as column 0, so this yields the highest
                            // column used in row 0 of that argument grid.
                            int argMaxCol = ((CircuitBlockArgGrid)argGrid).FlatGrid.Cells.Max(gcPair => gcPair.Key.Row == 0 ? gcPair.Key.Col : 0);
                            maxCol = maxCol < argMaxCol ? argMaxCol : maxCol;
                        }
                        // The largest row-0 column over all output grids, plus one; for example
                        // maxima 4 and 7 give maxCol 8, and with no such grids it is 1.
                        maxCol += 1;
                    }

                    // The fallback comment is read at (maxCol, coil row), not at the coil cell
                    // itself.
                    registCommandCell.Element.Note = (Note)GetCommentCopyPasteCell(noteCellCopyPasteCell.Comment,
                                val => CommentConverter.ConvertStringToNoteElement(val),
                                () => GetNoteCellElement(blockId, new GridPos(maxCol, registPos.Row)));

                    //  横線登録
                    AddCellHLine(blockId, modelPos, registPos.Col - modelPos.Col, false);
                    //  右端登録Cell右側Cellコネクトをオフにして、命令列終端を判断できなくなるのを対応する
                    int registCol = m_ladderViewModel.LadderModel.GetLadderBlock(blockId).Dimension.ColSize;
                    // Switches off connections from the paste column to the block width, with the
                    // same span arithmetic as the single-cell coil case.
                    m_ladderModeler.SetConnectedOffForCoilRegist(blockId, modelPos, registCol - modelPos.Col);

                    // "ブロック貼り付けで、右端がすでに配置されていたらModelPosをそのままにする
                    if (!isBlockPaste)
                    {
                        // The same adjustment is applied again, this time against the grid as it
                        // stands after the horizontal line and connection changes.
                        registPos = m_ladderModeler.RegistCoilsCellPosition(blockId, registPos, argCount);
                    }
                    // The command and its argument cells are now registered starting at the coil
                    // position.
                    modelPos = registPos;
                }

                //  仮引数パレットの読み表示位置取得用
                int modelRow = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockId) - 1;

                #region PouCompositeのin側に出力命令を貼り付けたら怒る
                if (ladderBlock is PouCompositeGrid)//ターゲットがFB
                {
                    PouCompositeGrid pouCompositeGrid = (PouCompositeGrid)ladderBlock;
                    // Column just past the last argument cell; for example a paste at column 3
                    // with 3 arguments ends at 6.
                    int pasteEndCol = modelPos.Col + registCommandCell.ArgumentCount;
                    if (modelPos.Col <= pouCompositeGrid.Geometry.InValueCol)//in側判定
                    {
                        // With InValueCol 5, a paste at column 3 with 3 arguments gives 6 > 5, so
                        // it would cross from the input side and is refused.
                        if (pasteEndCol > pouCompositeGrid.Geometry.InValueCol)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.Error_In_FB_Paste);
                        }
                    }
                    if (modelPos.Col >= pouCompositeGrid.Geometry.OutValueCol)//out側判定
                    {
                        // With ColSize 20, a paste at column 17 with 3 arguments gives 20 >= 20,
                        // so it would run past the block's width and is refused.
                        if (pasteEndCol >= pouCompositeGrid.Geometry.ColSize) //ターゲットFBのサイズ超え判定
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.Error_In_FB_Paste);
                        }
                    }
                }
                #endregion
                //  仮引数登録前に空きSEGチェック
                for (int col = 0; argCount > col; col++)
                {
                    // Every argument column is checked before anything is registered, so an
                    // IstCell in the way aborts the paste before it changes the grid.
                    Cell argRegistCell = m_ladderViewModel.LadderModel.GetCell(blockId, new GridPos(modelPos.Col + col + 1, modelPos.Row));
                    if (argRegistCell is IstCell)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                }
                // The command cell is registered first; its result is what this method returns,
                // and the argument cells are written afterwards.
                shiftModelPos = RegistCellToArgumentCorrect(blockId, modelPos, registCommandCell, commandCellCopyPasteCell.IsVLineConnected);
                for (int col = 0; argCount > col; col++)
                {
                    //  仮引数登録
                    GridPos argRegistModelPos = new GridPos(modelPos.Col + col + 1, modelPos.Row);
                    // Argument cell number col, counted from 0, sits col+1 columns to the right of
                    // the command and refers to the same circuitElement.
                    m_ladderViewModel.LadderModel.SetCell(blockId, argRegistModelPos, new ArgumentCell(circuitElement, col), false);
                    // Argument cells are left unconnected.
                    m_ladderViewModel.LadderModel.SetConnected(blockId, argRegistModelPos, false);
                    if (modelRow >= argRegistModelPos.Row + 1)
                    {
                        // The cell directly below an argument is disconnected too, but only if
                        // that row exists; with a last row index of 3, an argument on row 2 clears
                        // row 3.
                        m_ladderViewModel.LadderModel.SetConnected(blockId, new GridPos(argRegistModelPos.Col, argRegistModelPos.Row + 1), false);
                    }
                }
            }
            // Null when the copy type did not match or the position was rejected.
            return shiftModelPos;
        }

        /// <summary>
        /// ポインタSEG貼り付け処理
        /// </summary>
        /// <param name="blockId">blockId</param>
        /// <param name="modelPos">セル貼り付け位置(Model座標系)</param>
        /// <param name="copyPasteCell">貼り付けデータ</param>
        /// <param name="isBlockPaste">塊貼り付けフラグ</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjusmtnemt">IST調整処理実施フラグ</param>
        /// <returns>ポインタSEG貼り付けの結果(nullの可能性有り）)</returns>
        /// <remarks>外部変更要因有:Yes)</remarks>
        private ShiftModelPos PasteToPointerCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, bool isBlockPaste, UserStringToCircuitElementTranslator us2ce, bool bDoIstAdjusmtnemt = true)
        {
            ShiftModelPos shiftModelPos = null;
            if (!IsPos(modelPos))
            {
                // モデル座標系ではない
                return shiftModelPos;
            }
            if (copyPasteCell is PointerCellCopyPasteCell)
            {
                PointerCellCopyPasteCell pointerCellCopyPasteCell = copyPasteCell as PointerCellCopyPasteCell;
                // The copied pointer text is converted as a Device variable, and a new PointerCell
                // is built around it.
                PointerCell pointerCell = new PointerCell(new Pointer(m_platformAdapter.UserStringToVariable(pointerCellCopyPasteCell.Pointer,VariableType.Device)));

                LadderCellBase targetCell = m_ladderViewModel.LadderModel.GetCell(blockId, modelPos);
                if (!(targetCell is PointerCell))
                {
                    // If the target cell is not already a pointer, the new cell stands in for it,
                    // so the fallback below always reads from a PointerCell.
                    targetCell = pointerCell;
                }

                //  Comment設定
                PIStatementCellCopyPasteCell pIStatementCellCopyPasteCell = pointerCellCopyPasteCell.PIStatementCellCopyPastCell ?? new PIStatementCellCopyPasteCell();
                // The fallback PI statement comes from the pointer cell that is already at the
                // target, or from the new cell if there was none.
                pointerCell.Pointer.PIStatement = (PIStatement)GetCommentCopyPasteCell(pIStatementCellCopyPasteCell.Comment,
                            val => CommentConverter.ConvertStringToPIStatementElement(val),
                            () => ((PointerCell)targetCell).Pointer.PIStatement);

                // The pointer cell is written with SetCell directly, bypassing
                // RegistCellToArgumentCorrect, so shiftModelPos is never set and this handler
                // returns null in every case.
                m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, pointerCell, false);
            }
            return shiftModelPos;
        }

        /// <summary>
        /// 変数SEG貼り付け処理
        /// </summary>
        /// <param name="blockId">blockId</param>
        /// <param name="modelPos">セル貼り付け位置(Model座標系)</param>
        /// <param name="copyPasteCell">貼り付けデータ</param>
        /// <param name="isBlockPaste">塊貼り付けフラグ</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjusmtnemt">IST調整処理実施フラグ</param>
        /// <returns>変数SEG貼り付けの結果(nullの可能性有り）)</returns>
        /// <remarks>(外部変更要因有:Yes)</remarks>
        private ShiftModelPos PasteToVariableCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, bool isBlockPaste, UserStringToCircuitElementTranslator us2ce, bool bDoIstAdjusmtnemt = true)
        {
            ShiftModelPos shiftModelPos = null;
            if (!IsPos(modelPos))
            {
                // モデル座標系ではない
                return shiftModelPos;
            }
            if (copyPasteCell is VariableCellCopyPasteCell)
            {
                VariableCellCopyPasteCell variableCellCopyPasteCell = copyPasteCell as VariableCellCopyPasteCell;

                //  Comment登録するため
                NoteCellCopyPasteCell noteCellCopyPasteCell = variableCellCopyPasteCell.NoteCellCopyPasteCell ?? new NoteCellCopyPasteCell();
                // CreatePouBlockVariable receives view coordinates, so the model position is
                // converted first; the fallback note, however, is read at the model position.
                GridPos viewPos = m_ladderViewModel.ConvertToViewPos(blockId, modelPos);

                Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Note note = (Note)GetCommentCopyPasteCell(noteCellCopyPasteCell.Comment,
                            val => CommentConverter.ConvertStringToNoteElement(val),
                            () => GetNoteCellElement(blockId, modelPos));

                // The variable cell is created through the modeler with the resolved note; as with
                // pointers, this handler returns null in every case.
                m_ladderModeler.CreatePouBlockVariable(blockId, viewPos, variableCellCopyPasteCell.Variable, note, true);
            }
            return shiftModelPos;
        }

        /// <summary>
        /// 折返しSEG貼り付け処理
        /// </summary>
        /// <param name="blockId">blockId</param>
        /// <param name="modelPos">セル貼り付け位置(Model座標系)</param>
        /// <param name="copyPasteCell">貼り付けデータ</param>
        /// <param name="isBlockPaste">塊貼り付けフラグ</param>
        /// <param name="us2ce">UserStringToCircuitElementTranslator</param>
        /// <param name="bDoIstAdjusmtnemt">IST調整処理実施フラグ</param>
        /// <returns>折返しSEG貼り付けの結果(nullの可能性有り）)</returns>
        /// <remarks>外部変更要因有:Yes))</remarks>
        private ShiftModelPos PasteToWrapCellElement(Id blockId, GridPos modelPos, CopyPasteCell copyPasteCell, bool isBlockPaste, UserStringToCircuitElementTranslator us2ce, bool bDoIstAdjusmtnemt = true)
        {
            ShiftModelPos shiftModelPos = null;
            if (!IsPos(modelPos))
            {
                // モデル座標系ではない
                return shiftModelPos;
            }
            if (copyPasteCell is WrapCellCopyPasteCell)
            {
                GridPos viewPos = m_ladderViewModel.ConvertToViewPos(blockId, modelPos);
                string wrapSymbol = ((WrapCellCopyPasteCell)copyPasteCell).WrapSymbol;
                // The copy data's IsDstWrapSymbol flag chooses between a destination cell and a
                // source cell; in both cases the wrap number is parsed from the same symbol.
                if (((WrapCellCopyPasteCell)copyPasteCell).IsDstWrapSymbol)        // コピー情報はDstWrapCellか？
                {
                    // 飛先
                    ushort wrapNumber = m_ladderModeler.ParseWrapNumber(wrapSymbol);
                    // Unlike the pointer and argument writes, this SetCell call passes true as its
                    // last argument.
                    m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, new DstCell(wrapNumber),true);
                }
                else
                {
                    // 飛元
                    ushort wrapNumber = m_ladderModeler.ParseWrapNumber(wrapSymbol);
                    // The source side is written the same way, with a SrcCell carrying the parsed
                    // wrap number.
                    m_ladderViewModel.LadderModel.SetCell(blockId, modelPos, new SrcCell(wrapNumber), true);
                }
                // デザインとしてはコネクトを合わせる
                shiftModelPos = m_ladderModeler.SetConnected(blockId, modelPos, copyPasteCell.IsVLineConnected, false);
            }
            // Null only when the copy type did not match or the position was rejected.
            return shiftModelPos;
        }
        #endregion
    }
}
