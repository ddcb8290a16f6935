/*
 * Checks the ladder blocks selected for function block generation, then rewrites copies of them so
 * their devices and variables use the generated local labels. CheckTargetBlockBeforeGenerateFB
 * walks each selected block and calls CheckCellBeforeGenerateFB on its cells, filling
 * copyBlockList with each block and its absolute position. Per command cell,
 * CheckCommandCellBeforeGenerateFB collects (variable, encoded data type, kind) entries under a
 * size limit, using the argument types from GetCommandArgTypesForGenFB. ReplaceBlockByFBLocalLabel
 * later uses a list of source-to-destination names, resolved per variable by
 * FindReplaceFBLocalLabel. Both passes skip operator "c" cells in input circuits, operator "a"
 * cells in output circuits, and constant devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Checker.Instruction;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    internal partial class LadderModeler
    {
        ///<summary>
        ///\~Japanese FB生成対処前のブロックチェックを行う
        ///</summary>
        ///<param name="copyPosTupleList">[in/out] FB生成対象ブロックリスト。(ブロックID,選択領域の座標リスト)の組リスト</param>
        ///<param name="copyBlockList">[in/out] FB生成対象ブロックリスト。(ブロック,絶対ブロック画面上ポジション（インストラクション削除予防）)の組リスト</param>
        ///<param name="variableList">[in/out] FB生成対象デバイスリスト</param>
        ///<param name="outRangeCommandList">[in/out] FB生成対象外命令リスト</param>
        ///<param name="bIsEndBlockGrid">[out] FB生成完了</param>
        ///<returns>FB生成対象の場合:true 。それ以外の場合：false。</returns>
        private bool CheckTargetBlockBeforeGenerateFB(List<Tuple<Id, List<GridPos>>> copyPosTupleList, ref List<Tuple<LadderBlockGrid, int>> copyBlockList, ref HashSet<Tuple<Variable, int, int>> variableList, ref List<string> outRangeCommandList, out Boolean bIsEndBlockGrid)
        {
            // The out flag is cleared first so every return path, including the null case, reports
            // that the end point was not reached.
            bIsEndBlockGrid = false;
            // A null selection is treated as nothing to generate, not as reaching the end point.
            if (copyPosTupleList == null)
            {
                return false;
            }

            //FB生成終了地点を検索
            var unableCreateFBlist = copyPosTupleList.Where(val => this.IsMaxBlockID(val.Item1));//複数コピーでも最大IDは１
            // The end flag is raised only when every selected entry is the maximum block ID. For
            // example, with two entries and one at the maximum ID the counts are 1 and 2, so
            // processing goes on and only that entry is skipped.
            if (0 < unableCreateFBlist.Count() && unableCreateFBlist.Count() == copyPosTupleList.Count)
            {
                bIsEndBlockGrid = true;
                return false;
            }

            // True here means the checks passed. It starts true and is set false only just before
            // a return, so reaching the final return always yields true.
            bool bIsLadderBroken = true;
            int iAbsoluteBlockPos;
            foreach (var copyPosTuple in copyPosTupleList)
            {
                //FB生成完了地点を除く
                if (unableCreateFBlist.Contains(copyPosTuple))
                {
                    continue;
                }

                // The absolute block position is stored with the block in copyBlockList so the
                // block can be located again after later edits.
                LadderBlockGrid copyBlock = m_ladderViewModel.LadderModel.GetLadderBlockFromStorage(copyPosTuple.Item1, out iAbsoluteBlockPos);

                // For a plain circuit block the pointer cell is checked first, then every cell of
                // the flattened grid, all as ANY_BIT.
                if (copyBlock is CircuitBlockGrid)
                {
                    CircuitBlockGrid circuitBlock = copyBlock as CircuitBlockGrid;
                    bIsLadderBroken = this.CheckCellBeforeGenerateFB(circuitBlock.PointerCell, ref variableList, ref outRangeCommandList, VariableType.ANY_BIT);
                    if (bIsLadderBroken == false)
                    {
                        return bIsLadderBroken;
                    }
                    else
                    {
                        foreach (KeyValuePair<GridPos, Cell> pair in circuitBlock.FlatGrid.Cells)
                        {
                            Cell cell = pair.Value;
                            bIsLadderBroken = this.CheckCellBeforeGenerateFB(cell, ref variableList, ref outRangeCommandList, VariableType.ANY_BIT);
                            if (bIsLadderBroken == false)
                            {
                                return bIsLadderBroken;
                            }
                        }
                    }
                }
                else if (copyBlock is PouCompositeGrid)
                {
                    //選択したブロック内に破損したCellがある場合処理を行わない。
                    foreach (var viewPos in this.m_ladderViewModel.GetAllViewPos(copyPosTuple.Item1))
                    {
                        // Any broken cell at any view position of the block rejects the whole
                        // selection before collecting any variables from it.
                        if (m_ladderViewModel.GetCell(copyPosTuple.Item1, viewPos).IsBroken)
                        {
                            bIsLadderBroken = false;
                            return bIsLadderBroken;
                        }
                    }
                    // Only function block composites have an enable cell, taken from PouGrid.Cell,
                    // and it is checked before the pointer cell.
                    if (copyBlock is FunctionBlockCompositeGrid)
                    {
                        //イネーブル
                        Cell enCell = ((PouCompositeGrid)(copyBlock as FunctionBlockCompositeGrid)).PouGrid.Cell;
                        bIsLadderBroken = this.CheckCellBeforeGenerateFB(enCell, ref variableList, ref outRangeCommandList, VariableType.ANY_BIT);
                        if (bIsLadderBroken == false)
                        {
                            return bIsLadderBroken;
                        }
                    }

                    PouCompositeGrid pGrid = copyBlock as PouCompositeGrid;
                    Cell pointCell = pGrid.PointerCell;
                    bIsLadderBroken = this.CheckCellBeforeGenerateFB(pointCell, ref variableList, ref outRangeCommandList, VariableType.ANY_BIT);
                    if (bIsLadderBroken == false)
                    {
                        return bIsLadderBroken;
                    }

                    //入力パースタンスから
                    foreach (ArgGrid argGrid in pGrid.InGrids)
                    {
                        // The expected type comes from the POU argument's local label. When the
                        // type cannot be decided it falls back to ANY_BIT, so the argument is
                        // treated like bit contacts.
                        VariableType varType = m_platformAdapter.GetVariableType(argGrid.PouArg.LocalLabel);
                        if (m_platformAdapter.IsObscureVariableType(varType))
                        {
                            varType = VariableType.ANY_BIT;//変数の範囲から推測できない場合、複数リレー接点扱い
                        }

                        if (argGrid is CircuitBlockArgGrid)
                        {
                            // Operator "c" cells are skipped in input circuits, and
                            // ReplaceBlockByFBLocalLabel skips the same cells, so what is
                            // collected and what is replaced stay in step.
                            foreach (KeyValuePair<GridPos, Cell> pair in ((CircuitBlockArgGrid)argGrid).FlatGrid.Cells)
                            {
                                //閉接点はOFFにしてIL化するので、FB生成で推測しない事とする
                                if (pair.Value is SingleCellElementCell &&
                                    ((SingleCellElementCell)pair.Value).Operator.Equals("c"))
                                {
                                    continue;
                                }
                                bIsLadderBroken = this.CheckCellBeforeGenerateFB(pair.Value, ref variableList, ref outRangeCommandList, varType);
                                if (bIsLadderBroken == false)
                                {
                                    return bIsLadderBroken;
                                }
                            }
                        }
                        // A variable argument is checked as its single VariableCell with the
                        // argument's expected type.
                        if (argGrid is VariableArgGrid)
                        {
                            Cell paramCell = (argGrid as VariableArgGrid).VariableCell;
                            bIsLadderBroken = this.CheckCellBeforeGenerateFB(paramCell, ref variableList, ref outRangeCommandList, varType);
                        }
                        // If the argument grid is neither kind, nothing is checked and the
                        // previous value, which is true at this point, is kept.
                        if (bIsLadderBroken == false)
                        {
                            return bIsLadderBroken;
                        }
                    }

                    //出力パースタンスから
                    foreach (ArgGrid argGrid in pGrid.OutGrids)
                    {
                        // Output arguments are handled the same way as inputs, except that
                        // operator "a" cells are the ones skipped.
                        VariableType varType = m_platformAdapter.GetVariableType(argGrid.PouArg.LocalLabel);
                        if (m_platformAdapter.IsObscureVariableType(varType))
                        {
                            varType = VariableType.ANY_BIT;//変数の範囲から推測できない場合、複数リレー接点扱い
                        }

                        if (argGrid is CircuitBlockArgGrid)
                        {
                            foreach (KeyValuePair<GridPos, Cell> pair in ((CircuitBlockArgGrid)argGrid).FlatGrid.Cells)
                            {
                                //開接点はONにしてIL化するので、FB生成で推測しない事とする
                                if (pair.Value is SingleCellElementCell &&
                                    ((SingleCellElementCell)pair.Value).Operator.Equals("a"))
                                {
                                    continue;
                                }
                                bIsLadderBroken = this.CheckCellBeforeGenerateFB(pair.Value, ref variableList, ref outRangeCommandList, varType);
                                if (bIsLadderBroken == false)
                                {
                                    return bIsLadderBroken;
                                }
                            }
                        }
                        if (argGrid is VariableArgGrid)
                        {
                            Cell paramCell = (argGrid as VariableArgGrid).VariableCell;
                            bIsLadderBroken = this.CheckCellBeforeGenerateFB(paramCell, ref variableList, ref outRangeCommandList, varType);
                        }
                        if (bIsLadderBroken == false)
                        {
                            return bIsLadderBroken;
                        }
                    }
                }
                // A block is added only after all of its cells pass. A block of any other grid
                // type is added without any cell check.
                copyBlockList.Add(new Tuple<LadderBlockGrid, int>(copyBlock, iAbsoluteBlockPos));
            }
            return bIsLadderBroken;
        }

        ///<summary>
        ///\~Japanese 命令セルのFB生成前チェックを行う
        ///</summary>
        ///<returns>FB生成対象デバイス数が上限を超えた場合：false。それ以外の場合：true。</returns>
        private bool CheckCommandCellBeforeGenerateFB(CommandCell commandCell, ref HashSet<Tuple<Variable, int, int>> variableList, ref List<string> outRangeCommandString)
        {
            // Checks one instruction cell. It records its name if it is out of range and adds each
            // non-constant argument to the shared set. It returns false as soon as the set grows
            // past the copy limit.
            Tuple<Variable, int, int> deviceData = null;

            //1命令ごとのチェック
            string instructionString = EditorCommon.ConvCommandName(this.m_platformAdapter.OperatorToUserString(commandCell.Element.Operator));
            // An out-of-range instruction does not stop the check. Its name is recorded once for
            // the caller to report, and its operands are still added with OutRangeVar and data
            // type 0.
            bool bIsOut = OverRangeInstructionChecker.CheckOverRangeInstruction(instructionString);
            var generateKind = GenerateFBKind.Normal;
            // The list is shared across all cells, so the membership test keeps each out-of-range
            // instruction name listed once.
            if (bIsOut && !outRangeCommandString.Contains(instructionString))
            {
                outRangeCommandString.Add(instructionString);
            }
            if (bIsOut)
            {
                generateKind = GenerateFBKind.OutRangeVar;
            }

            // This is null when the instruction has no arguments, but the loop below then runs
            // zero times, so it is never indexed.
            VariableType[] argTypes = this.GetCommandArgTypesForGenFB(commandCell, instructionString);
            for (int iArgIndex = 0; iArgIndex < commandCell.Element.Args.Count; iArgIndex++)
            {
                // The hard cast means every argument must be a CircuitElementVariableArg, or an
                // InvalidCastException is thrown.
                Variable stVariable = ((CircuitElementVariableArg)commandCell.Element.Args[iArgIndex]).Variable;
                string szVal = m_platformAdapter.VariableToUserString(stVariable, false);

                // Constant devices are left out. For AbstractDevice this is judged by the
                // CONSTDEVICE symbol or by not being a Device; for other device types it is judged
                // from the user string.
                if (m_platformAdapter.IsDevice(stVariable))
                {
                    if (stVariable is AbstractDevice)
                    {
                        //MHの場合は定数デバイスはFB生成対象外
                        if (DeviceSymbol.CONSTDEVICE == ((AbstractDevice)stVariable).Symbol)
                        {
                            //CreateFBLabelDataで返す型をMHの時にFHにしているので、ここでもMHの場合は無視する
                            continue;
                        }
                        if (stVariable is Device == false)
                        {
                            continue;
                        }
                    }
                    else if (m_platformAdapter.IsConstDevice(szVal))
                    {
                        //定数判定
                        continue;
                    }
                }

                // Only device arguments of an in-range instruction get an encoded data type.
                // Labels, and all operands of an out-of-range instruction, get 0. For example, a
                // device operand of an out-of-range instruction is stored as (device, 0,
                // OutRangeVar).
                if (generateKind == GenerateFBKind.Normal && m_platformAdapter.IsDevice(stVariable))
                {
                    deviceData = new Tuple<Variable, int, int>(stVariable, m_platformAdapter.EncodeVariableType(argTypes[iArgIndex]), (int)generateKind);
                }
                else
                {
                    deviceData = new Tuple<Variable, int, int>(stVariable, 0, (int)generateKind);
                }

                // The set uses Tuple equality, so an entry equal in variable, type and kind adds
                // nothing and does not count toward the limit again.
                variableList.Add(deviceData);

                // The limit is exceeded only when the count goes above CopyLimitForGenerateFB, so
                // exactly the limit is still accepted. The entry that crosses it stays in the set.
                if (LadderEditorDefine.CopyLimitForGenerateFB < variableList.Count)
                {
                    return false;
                }

            }
            return true;
        }

        ///<summary>
        ///\~Japanese インストラクションに与えられている引数を全て取得する。
        ///</summary>
        ///<remarks>同値指定でデータ型が異なるもの及び、MCP指定リストは通常オペレーションに使えない</remarks>
        ///<param name="commandCell">インストラクションが存在するcommandCell</param>
        ///<param name="instructionString">インストラクションのユーザー文字列</param>
        ///<returns>引数のVariableTypeのリスト</returns>
        private VariableType[] GetCommandArgTypesForGenFB(CommandCell commandCell, string instructionString)
        {
            // No arguments gives null rather than an empty array.
            if (commandCell.Element.Args.Count == 0)
            {
                return null;
            }

            // The declared types come from the CPU operator definition for this argument count.
            // The array must have at least one entry per argument, or the indexing below throws.
            VariableType[] dstArgTypes = m_platformAdapter.GetOperatorArgFromCPU(instructionString, commandCell.Element.Args.Count).Select(e => e.Type).ToArray();

            for (int i = 0; i < commandCell.Element.Args.Count; i++)
            {
                VariableType argVarType = this.m_platformAdapter.GetVariableType(((CircuitElementVariableArg)commandCell.Element.Args[i]).Variable);
                // The argument's own type replaces the declared one when the declared type does
                // not accept it, or when the declared type is ANY_BIT. For example, a declared
                // ANY_BIT slot becomes the operand's actual type.
                if (!VariableTypeHelper.Accepts(argVarType, dstArgTypes[i]) || VariableType.ANY_BIT == dstArgTypes[i])
                {
                    dstArgTypes[i] = argVarType;
                }
            }

            for (int iArgIndex = 0; iArgIndex < commandCell.Element.Args.Count; iArgIndex++)
            {
                Variable stVariable = ((CircuitElementVariableArg)commandCell.Element.Args[iArgIndex]).Variable;
                string szVal = m_platformAdapter.VariableToUserString(stVariable, false);
                // Only device arguments get further refinement. Labels keep the type found in the
                // loop above.
                if (m_platformAdapter.IsDevice(stVariable))
                {

                    VariableType eInput = dstArgTypes[iArgIndex];

                    VariableType eReturn = VariableType.ANY_BIT;
                    // A system structure device takes the type reported by
                    // analyzeSystemStructDevice, which overrides everything found so far.
                    if (m_platformAdapter.analyzeSystemStructDevice(szVal, out eReturn))
                    {
                        //同値指定のデータ型解析
                        dstArgTypes[iArgIndex] = eReturn;
                    }
                    else if (m_platformAdapter.IsObscureVariableType(eInput) && 99 == m_platformAdapter.EncodeVariableType(eInput))
                    {
                        VariableType[] dstArgTypes2 = m_platformAdapter.GetOperatorArgTypes(instructionString, commandCell.Element);

                        //同値・Any型指定のデータ型解析
                        dstArgTypes[iArgIndex] = m_platformAdapter.GetClarityVariableType(commandCell.Element, dstArgTypes2[iArgIndex], iArgIndex, dstArgTypes2);
                    }
                }
            }
            return dstArgTypes;
        }


        ///<summary>
        ///\~Japanese グリッド上のブロックをFB生成で置き換えたブロックに置換を行う
        ///</summary>
        ///<param name="generateFBData">[In] FB生成データ</param>
        ///<param name="copyBlock">[In] コピー対象ブロック</param>
        ///<param name="us2v">[In] ローカルラベル(デバイス)をセルの変数に変換するコンバータ </param>
        ///<param name="mcmcrTable">[In/Out] MC,MCR番号上書き対象リスト</param>
        ///<returns>置き換え後のブロック</returns>
        private LadderBlockGrid ReplaceBlockByFBLocalLabel(List<GenerateFBLocalLabelInfo> generateFBData, LadderBlockGrid copyBlock, UserStringToVariableTranslator us2v, ref List<Id> mcmcrTable)
        {
            // The flag collects the result of every ReplaceCellByFBLocalLabel call on the block,
            // so one MC/MCR cell anywhere is enough to register the block.
            bool bIsMCMCR = false;
            if (copyBlock is CircuitBlockGrid)
            {
                CircuitBlockGrid mcGrid = copyBlock as CircuitBlockGrid;
                Cell pointerCell = mcGrid.PointerCell;
                // The pointer cell and each grid cell are passed by ref through a local variable.
                // Any reassignment happens in that local, and the changes come from what
                // ReplaceCellByFBLocalLabel does to the cell.
                this.ReplaceCellByFBLocalLabel(generateFBData, ref pointerCell, us2v, ref bIsMCMCR, VariableType.ANY_BIT);
                foreach (KeyValuePair<GridPos, Cell> val in mcGrid.FlatGrid.Cells)
                {
                    Cell c = mcGrid.FlatGrid.Cells[val.Key];
                    this.ReplaceCellByFBLocalLabel(generateFBData, ref c, us2v, ref bIsMCMCR, VariableType.ANY_BIT);
                }
            }
            else if (copyBlock is PouCompositeGrid)
            {
                // POU blocks replace the pointer cell and then the input and output arguments,
                // using the same expected-type fallback as the check pass.
                PouCompositeGrid pouGrid = copyBlock as PouCompositeGrid;
                Cell pointerCell = pouGrid.PointerCell;
                this.ReplaceCellByFBLocalLabel(generateFBData, ref pointerCell, us2v, ref bIsMCMCR, VariableType.ANY_BIT);

                //入力パースタンス
                foreach (ArgGrid argGrid in pouGrid.InGrids)
                {
                    VariableType varType = m_platformAdapter.GetVariableType(argGrid.PouArg.LocalLabel);
                    if (m_platformAdapter.IsObscureVariableType(varType))
                    {
                        varType = VariableType.ANY_BIT;//変数の範囲から推測できない場合、複数リレー接点扱い
                    }

                    if (argGrid is CircuitBlockArgGrid)
                    {
                        foreach (KeyValuePair<GridPos, Cell> pair in ((CircuitBlockArgGrid)argGrid).FlatGrid.Cells)
                        {
                            Cell cell = pair.Value;
                            //閉接点はONにしてIL化するので、FB生成で推測しない事とする
                            if (cell is SingleCellElementCell &&
                                ((SingleCellElementCell)cell).Operator.Equals("c"))
                            {
                                continue;
                            }
                            this.ReplaceCellByFBLocalLabel(generateFBData, ref cell, us2v, ref bIsMCMCR, varType);
                        }
                    }
                    if (argGrid is VariableArgGrid)
                    {
                        Cell cell = (argGrid as VariableArgGrid).VariableCell;
                        this.ReplaceCellByFBLocalLabel(generateFBData, ref cell, us2v, ref bIsMCMCR, varType);
                    }
                }

                //出力パースタンスから
                foreach (ArgGrid argGrid in pouGrid.OutGrids)
                {
                    VariableType varType = m_platformAdapter.GetVariableType(argGrid.PouArg.LocalLabel);
                    if (m_platformAdapter.IsObscureVariableType(varType))
                    {
                        varType = VariableType.ANY_BIT;//変数の範囲から推測できない場合、複数リレー接点扱い
                    }

                    if (argGrid is CircuitBlockArgGrid)
                    {
                        foreach (KeyValuePair<GridPos, Cell> pair in ((CircuitBlockArgGrid)argGrid).FlatGrid.Cells)
                        {
                            Cell cell = pair.Value;
                            //開接点はONにしてIL化するので、FB生成で推測しない事とする
                            if (cell is SingleCellElementCell &&
                                ((SingleCellElementCell)cell).Operator.Equals("a"))
                            {
                                continue;
                            }
                            this.ReplaceCellByFBLocalLabel(generateFBData, ref cell, us2v, ref bIsMCMCR, varType);
                        }

                    }
                    if (argGrid is VariableArgGrid)
                    {
                        Cell cell = (argGrid as VariableArgGrid).VariableCell;
                        this.ReplaceCellByFBLocalLabel(generateFBData, ref cell, us2v, ref bIsMCMCR, varType);
                    }
                }

                // A function block is rebuilt rather than edited in place, so its instance
                // variable can be swapped for the generated label.
                if (copyBlock is FunctionBlockCompositeGrid)
                {
                    //ファンクションブロック専用処理（VariableをFBLocalLabelでReplaceしてFBにする）
                    FunctionBlockCompositeGrid fBcompositeGrid = copyBlock as FunctionBlockCompositeGrid;

                    //ファンクションブロックをPouにした時のインスタンスの特別処理
                    //システム構造化体デバイスがPou変数に来るとおかしくなる
                    Variable newInstVar = this.FindReplaceFBLocalLabel(generateFBData, fBcompositeGrid.FunctionBlock.Instance, us2v);
                    // If the instance has no generated replacement, its user string is translated
                    // through us2v. The result may be whatever the translator returns for an
                    // unknown name.
                    if (null == newInstVar)
                    {
                        newInstVar = us2v.Translate(m_platformAdapter.VariableToUserString(fBcompositeGrid.FunctionBlock.Instance, false));
                    }


                    FunctionBlockGrid fbGrid = new FunctionBlockGrid(new FunctionBlock(fBcompositeGrid.FunctionBlock.FunctionBlockDef, newInstVar));
                    // The rebuilt grid keeps the original block Id and column count, so callers
                    // and the MC/MCR list still refer to the same block.
                    FunctionBlockCompositeGrid pouFBGrid = new FunctionBlockCompositeGrid(copyBlock.Id, fbGrid, pouGrid.Geometry.ColSize, this.m_platformAdapter.LabelDatabase);

                    //構造体一つの入力用構造体を変更
                    this.InOutArgGridTransfer(pouGrid.InGrids, pouFBGrid.InGrids, "c");

                    //構造体一つの出力用構造体を変更
                    this.InOutArgGridTransfer(pouGrid.OutGrids, pouFBGrid.OutGrids, "a");

                    // From here copyBlock is the new composite, and that is what gets returned.
                    copyBlock = pouFBGrid;
                }
            }

            //脱出する前にMCMCR番号つけ変え対象リストへ登録
            if (bIsMCMCR)
            {
                // The Id is recorded once per block, whether one or several of its cells were
                // MC/MCR.
                mcmcrTable.Add(copyBlock.Id);
            }

            return copyBlock;
        }

        ///<summary>
        ///\~Japanese 置換後のデータを探す
        ///</summary>
        ///<param name="generateFBData">[In] FB生成データ</param>
        ///<param name="toReplaceVar">[In] 検索対象</param>
        ///<param name="us2v">[In] ローカルラベル(デバイス)をセルの変数に変換するコンバータ</param>
        ///<param name="deviceDataType">[In] デバイスのデータ型（0の場合は検索対象から求める）</param>
        ///<returns>見つかった結果</returns>
        private Variable FindReplaceFBLocalLabel(List<GenerateFBLocalLabelInfo> generateFBData, Variable toReplaceVar, UserStringToVariableTranslator us2v, int deviceDataType = 0)
        {
            // Matching is done on the variable's user string, not on the Variable object.
            string variableName = m_platformAdapter.VariableToUserString(toReplaceVar, false);
            int dataType = 0;
            IEnumerable<GenerateFBLocalLabelInfo> result;

            // Devices are matched by name and data type, while other variables are matched by name
            // only.
            if (m_platformAdapter.IsDevice(toReplaceVar))
            {
                if (toReplaceVar is AbstractDevice)
                {
                    //MHの場合は定数デバイスはFB生成対象外
                    if (DeviceSymbol.CONSTDEVICE == ((AbstractDevice)toReplaceVar).Symbol ||
                        toReplaceVar is Device == false)
                    {
                        return null;
                    }
                }
                else if (m_platformAdapter.IsConstDevice(variableName))
                {
                    return null;
                }

                // A deviceDataType of 0 means the type is worked out here. A system structure
                // device's analysed type takes precedence over its declared type.
                if (0 == deviceDataType)
                {
                    //デバイスはデータ型も確認するが、システム構造化体の場合は変換
                    VariableType eReturn = VariableType.ANY_BIT;
                    if (m_platformAdapter.analyzeSystemStructDevice(variableName, out eReturn))
                    {
                        dataType = m_platformAdapter.EncodeVariableType(eReturn);
                    }
                    else
                    {
                        dataType = m_platformAdapter.EncodeVariableType(m_platformAdapter.GetVariableType(toReplaceVar));
                    }
                }
                else
                {
                    dataType = deviceDataType;
                }

                // An entry matches when the names are equal, the data types are equal or the
                // entry's kind is 1, and it has a non-empty destination name. For example, the
                // same name with a different type matches only if its kind is 1.
                result = generateFBData.Where(val =>
                {
                    if (val.szSrcName.Equals(variableName))
                    {
                        if (val.iDataType == dataType || 1 == val.iKind)//型が違くても置き換えない方がおかしい
                        {
                            return !string.IsNullOrEmpty(val.szDecName);
                        }
                    }
                    return false;
                });
            }
            else
            {
                // Entries with an empty destination name never match, so such a variable is left
                // unreplaced.
                result = generateFBData.Where(val => val.szSrcName.Equals(variableName) && !string.IsNullOrEmpty(val.szDecName));
            }

            // Only the first matching entry is used.
            if (0 < result.Count())
            {
                Variable destVar = us2v.Translate(result.First().szDecName);
                if (null != destVar)
                {
                    return destVar;
                }

                // A destination name the translator cannot resolve is still applied, as an
                // UndefinedLabel carrying that name.
                return new UndefinedLabel(result.First().szDecName);
            }

            // Null means there is no replacement, and callers keep or translate the original
            // variable.
            return null;
        }
    }
}
