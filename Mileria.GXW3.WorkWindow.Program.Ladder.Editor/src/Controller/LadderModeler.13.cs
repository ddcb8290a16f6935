/*
 * Helpers for the ladder modeler that adjust function-block arguments, join a block to adjacent
 * circuit blocks, and generate an FB from the selected ladder blocks in two steps. First,
 * DoGenerateFBOperation shows a progress dialog and runs CheckBlocksBeforeGenerateFB to collect
 * the target blocks and variables. It then turns each variable into a local-label entry and asks
 * the platform adapter to create the FB POU. Second, DoGenerateFBPaste rewrites the collected
 * blocks into that POU's ladder body and calls InsertGeneratedFBBlock. The caller's copyBlockList
 * and stGenerateFBData are filled by the first step and read by the second, along with the fbPouId
 * and fbInstanceName the first step returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Resource.StringTable.Managed;
using FBCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.FlatGridGeometry;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.ScrollableDialog;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// ラダーモデル情報を操作するクラス。
    /// </summary>
    internal partial class LadderModeler
    {
        /// <summary>
        /// True only when argGrid is a CircuitBlockArgGrid, or a subtype because of the is test,
        /// and is one of pouBlock.InGrids. Null or other grid kinds return false without touching
        /// pouBlock.
        /// </summary>
        private bool IsInCircuitBlockArgGrid(Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouBlock, ArgGrid argGrid)
        {
            // The null test is kept for clarity; is already yields false on null.
            if ((argGrid != null) && (argGrid is Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockArgGrid))
            {
                return pouBlock.InGrids.Contains(argGrid);
            }
            return false;
        }

        // Another version's form of LadderModeler.12.cs's AdjustmentModelToPouBlock(ladderViewModel, pouBlock, isPaste, pouDBBlock)
        // (same parameters): it adjusts every row's input and output arguments; callers use that one.
        internal void AdjustmentModelToPouBlockAllRows(LadderViewModel ladderViewModel, Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouBlock, bool isPaste = false, Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouDBBlock = null)
        {
            // Column positions come from the current total column count, so they follow the
            // editor's present width.
            FBCommon fbCommon = new FBCommon(this.TotalColCount);
            bool bAdjust = false;
            int id;
            // The row count is read again on every pass, so rows added while adjusting are also
            // visited.
            for (int rowSize = 0; rowSize < ladderViewModel.GetLadderBlockRowCount(pouBlock.Id); rowSize++)
            {
                // Only an argument grid found with id 0 at this cell is adjusted; any other id
                // skips the row for this side.
                ArgGrid inArg1 = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(pouBlock.Id, new GridPos(fbCommon.PouOutArgStartCol, rowSize), out id, ladderViewModel);
                if (inArg1 != null && id == 0)
                {
                    // The result of each per-cell call is gathered into bAdjust, so a later row
                    // that needs no change cannot hide an earlier change.
                    if (AdjustmentModelToPouBlock(ladderViewModel, pouBlock, new GridPos(fbCommon.PouOutArgEndCol, rowSize), false, isPaste, pouDBBlock))
                    {
                        bAdjust = true;
                    }
                }

                // The input-argument side of the same row is checked separately, so one row can be
                // adjusted on both sides.
                inArg1 = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(pouBlock.Id, new GridPos(fbCommon.PouInArgStartCol, rowSize), out id, ladderViewModel);
                if (inArg1 != null && id == 0)
                {
                    if (AdjustmentModelToPouBlock(ladderViewModel, pouBlock, new GridPos(fbCommon.PouInArgStartCol, rowSize), false, isPaste, pouDBBlock))
                    {
                        bAdjust = true;
                    }
                }
            }
            // The block model is refreshed once at the end, and only if at least one cell changed.
            if (bAdjust)
                ladderViewModel.LadderModel.UpdateLadderBlock(pouBlock.Id);
        }

        /// <summary>
        /// Collects the zero-based view rows of a block whose cell at column index
        /// PointerGridGeometry.ColSize is not a PI-sta or note view cell. For example, rows 0 to 3
        /// where only row 2 is such a cell give 0, 1 and 3.
        /// </summary>
        private List<int> GetViewRowList(LadderViewModel ladderViewModel, Id blockId)
        {
            List<int> retRows = new List<int>();
            for (int rowSize = 0; ladderViewModel.GetLadderBlockRowCount(blockId) > rowSize; rowSize++)
            {
                if (!IsPIStaOrNoteViewCell(blockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, rowSize)))
                {
                    retRows.Add(rowSize);
                }
            }
            return retRows;
        }

        /// <summary>
        /// 引数で渡されたラダーグリッドの前のグリッドがCircuitBlockであればそのまま結び付けを行う。
        /// </summary>
        internal Id BindCircuitBlock(Id targetBlockId)
        {
            // 渡されたブロックがnullではないことを確認。
            Id retId = targetBlockId;
            // Every branch inside the loop breaks, throws or returns, so only the block directly
            // before the target is examined.
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid targetBlock = null;

            while (retId != null)
            {
                // Block type ALL lets every kind of block count as the previous one, not just
                // circuit blocks.
                retId = m_ladderViewModel.LadderModel.GetPreviousBlockId(retId, GridModelCommon.BlockType.ALL);
                if (retId == null)
                {
                    // 前が存在しない場合、ポインターと自ブロック以外は立ち部なので単独でブロック可能。
                    m_ladderViewModel.LadderModel.UpdateLadderBlock(targetBlockId);
                    // With nothing before it, the target block is only refreshed and its own id is
                    // returned instead of null.
                    return targetBlockId;
                }
                targetBlock = m_ladderViewModel.LadderModel.GetLadderBlock(retId);

                // The exact type comparison means a subtype of CircuitBlockGrid falls through to
                // the final branch and returns null.
                if (typeof(Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid) == targetBlock.GetType())
                {
                    // ラダー部
                    break;
                }
                else if (typeof(Domain.Managed.Lang.Ladder.GridModel.Block.StatementGrid) == targetBlock.GetType())
                {
                    // 文
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                else
                {
                    /* TITLE,SEC,POU,NOTE */
                    return null;
                }
            }

            // retId is non-null here only through the break above, so binding happens only with a
            // preceding CircuitBlockGrid.
            if (retId != null)
            {
                // The previous block comes first and the target second, matching the order used
                // for the following block in BindCircuitBlockList.
                m_ladderViewModel.BindLadderBlock(retId, targetBlockId);
            }
            return retId;
        }
        
        /// <summary>
        /// ブロックの後ろのグリッドがCircuitBlockであればそのまま結び付けを行う。
        /// </summary>
        private void BindCircuitBlockList(Id targetBlockId, List<Tuple<Id, List<int>>> modelPositions, bool bAdd = true)
        {
            // Walks modelPositions. An entry for the target block itself is re-parsed and
            // refreshed; for any other entry the block after the target is checked and, if it
            // qualifies, bound.
            Id nextBlockId = null;
            Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid targetBlock = null;

            foreach (var pos in modelPositions)
            {
                // タプルの先頭を比較する
                if (pos.Item1.Equals(targetBlockId))
                {
                    // GridPos(-1, -1) is passed by ref to ParseLadderBlock, so the parser may
                    // write a shifted position back.
                    var sModelPos = new ShiftModelPos(targetBlockId, new GridPos(-1, -1));
                    m_ladderViewModel.ParseLadderBlock(targetBlockId, ref sModelPos, bAdd);
                    m_ladderViewModel.LadderModel.UpdateLadderBlock(targetBlockId);
                    continue;
                }

                // Each pass asks for the block after targetBlockId, not after the previous entry,
                // so the same neighbour is checked every time.
                nextBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(targetBlockId, GridModelCommon.BlockType.ALL);
                // The maximum block id means there is no real following block, so the walk stops
                // without binding.
                if (IsMaxBlockID(nextBlockId))
                {
                    nextBlockId = null;
                    break;
                }
                targetBlock = m_ladderViewModel.LadderModel.GetLadderBlock(nextBlockId);

                // Exact type equality again, so only a plain CircuitBlockGrid can be bound after
                // the target.
                if (typeof(Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid) == targetBlock.GetType())
                {
                    bool bConnected = false;

                    // 出力Ｐ字は0行目のみ
                    for (int col = 0; col < targetBlock.Dimension.ColSize; col++)
                    {
                        // Only row 0 of the following block is scanned; any connected cell there
                        // is enough to bind it.
                        var gridPos = new GridPos(col, 0);
                        if (targetBlock.IsConnected(gridPos))
                        {
                            bConnected = true;
                        }
                    }

                    // 出力Ｐ字がすでに存在しない場合
                    if (bConnected == false)
                    {
                        // A following circuit block with nothing connected in row 0 is left
                        // unbound, and the method returns just below.
                        nextBlockId = null; // CircuitBlockだが次ブロックは出力に使わない
                    }
                }
                else
                {
                    // Any other kind of following block, such as a statement, ends the walk
                    // without binding.
                    nextBlockId = null;
                    break;
                }

                if (nextBlockId == null)
                {
                    // Returning here skips any remaining modelPositions entries, including a later
                    // entry for the target itself.
                    return;
                }

                m_ladderViewModel.BindLadderBlock(targetBlockId, nextBlockId);
            }
        }
        
        #region FB

        /// <summary>
        /// Returns Cancel when there is no progress object and Stop when the checks fail or find no
        /// blocks. Otherwise it returns the adapter's result, with fbPouId and fbInstanceName set
        /// by GenerateFBData.
        /// </summary>
        internal Result DoGenerateFBOperation(List<Tuple<Id, List<GridPos>>> copyPosTupleList, Progress progress, List<Tuple<Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid, int>> copyBlockList, List<GenerateFBLocalLabelInfo> stGenerateFBData, ref ulong fbPouId, ref string fbInstanceName)
        {
            // Starts as SystemError so that an exception thrown before GenerateFBData is reported
            // as a system error.
            Result generateFBChkResult = Result.SystemError;
            try
            {
                if (progress == null)
                {
                    return Result.Cancel;
                }
                // STの生成と同じ待機ダイアログを表示。
                progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.INDETERMINATED_PROGRESS, 
                    ResourceControllerFactory.Instance.Create().GetString((Resource.StringTable.Managed.GXW3StringID)GXW3StringID.IDS_STRING_BODY_PROGRESS_GENERATINGST));

                // FB生成実行前のチェックを行い、チェックに使ったブロックを取得（FB生成の対象ブロック）
                HashSet<Tuple<Variable, int, int>> variableList = new HashSet<Tuple<Variable, int, int>>();

                List<String> outRangeCommandList = new List<String>();
                // The check fills copyBlockList, variableList and outRangeCommandList through ref;
                // variableList is a set, so repeated entries are kept once.
                bool checkResult = CheckBlocksBeforeGenerateFB(copyPosTupleList, ref copyBlockList, ref variableList, ref outRangeCommandList);

                // The progress dialog is closed before any message or dialog below is shown.
                progress.TerminateProcess();

                // 正常にリストが取れなかったらここで終了する
                if (checkResult == false || copyBlockList.Count == 0)
                {
                    // A failed check has already shown its own error, so it is reported as stopped
                    // rather than as a plain failure.
                    return Result.Stop;
                }

                // Over-range commands are only reported in a scrollable dialog; generation still
                // continues afterwards.
                if (outRangeCommandList.Count != 0)
                {
                    using (StringTableSwitcherWrapper st = new StringTableSwitcherWrapper())
                    {
                        // オーバーレンジの命令文字列をダイアログで表示。
                        String message = String.Empty;
                        foreach (var overRangeEquals in outRangeCommandList)
                        {
                            // Each command gets its own line, so "A" and "B" become "A\r\nB\r\n",
                            // ending with a line break.
                            message = message + overRangeEquals + "\r\n";
                        }

                        using (ScrollableDialog dialog = new ScrollableDialog())
                        {
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            string messageTitle = st.GetString((Resource.StringTable.Managed.GXW3StringID)Resource.Common.StringID.IDS_SCROLLINGDLG_OVERRANGE_MESSAGE);
                            dialog.SetScrollableDialogInfo(messageTitle, message);
                            dialog.ShowDialog();
                        }
                    }
                }

                // Each collected variable becomes one local-label entry, named by its user string
                // and carrying the tuple's two integers.
                foreach (var variable in variableList)
                {
                    string varName = this.m_platformAdapter.VariableToUserString(variable.Item1, false);
                    stGenerateFBData.Add(new GenerateFBLocalLabelInfo(varName, string.Empty, variable.Item2, 4, variable.Item3));
                }

                // stGenerateFBData is the caller's list, so the entries added above remain for
                // DoGenerateFBPaste.
                generateFBChkResult = this.m_platformAdapter.GenerateFBData(this.m_bodyId, stGenerateFBData, out fbPouId, out fbInstanceName);
                return generateFBChkResult;
            }
            catch
            {
                // Any exception returns SystemError, or the adapter's result if it was already
                // assigned; the progress dialog opened above is not closed on this path.
                return generateFBChkResult;
            }
        }

        /// <summary>
        /// Returns null when there is no progress object or when writing a block fails, after
        /// showing GENERATE_FB_FAIL; otherwise it returns the id from InsertGeneratedFBBlock.
        /// </summary>
        internal Id DoGenerateFBPaste(List<Tuple<Id, List<GridPos>>> copyPosTupleList, Progress progress, List<Tuple<Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid, int>> copyBlockList, List<GenerateFBLocalLabelInfo> stGenerateFBData, ulong fbPouId, string fbInstanceName)
        {
            if (progress == null)
            {
                var la = new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_FAIL);
                LDEditorErrorMessage.ShowErrorMessage(la);
                return null;
            }
            // STの生成と同じ待機ダイアログを表示
            progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.INDETERMINATED_PROGRESS, 
                ResourceControllerFactory.Instance.Create().GetString((Resource.StringTable.Managed.GXW3StringID)GXW3StringID.IDS_STRING_BODY_PROGRESS_GENERATINGFB));

            var adapterFactory = new EntityAdapterFactory();
            // The body is the ladder body of the newly generated FB POU, not the program being
            // edited.
            ILdBody ldBody = m_platformAdapter.GetBodyElementByPouIdForSectionStatement(fbPouId, true) as ILdBody;
            var prjId = ldBody.ElemId;
            // FB生成時の関数の代入式への変換では、登録されているラベルへの参照が必要になるため、純粋なラベル情報を使用して置き換えを行う
            var variableParse = new UserStringToVariableTranslator(new EntityLabelDatabase(adapterFactory.GetHeaderId(prjId), adapterFactory, "Project"));

            // Turns each rewritten grid block into the statement text stored below.
            var compileService = new GridToScriptTranslator(new EntityTranslatorContext());

            List<Id> replacedBlockIdList = new List<Id>();
            List<Id> changedBlockIdList = new List<Id>();

            ILadderStorage ladderStorage = ldBody.GetLadderStorage();
            // The current event-disable setting is saved so the finally block can restore it
            // whatever happens inside the loop.
            bool eventDisable = ladderStorage.GetDiableDisalbeOnStraogeAfterEvent();

            try
            {
                Tuple<bool, double, double> posInfo = new Tuple<bool, double, double>(false, 0, 0);
                // Every block is inserted relative to this one id, obtained before the body is
                // opened.
                Id preId = ldBody.GetLadderBlockId(0, false, posInfo);
                ldBody.Open();

                foreach (var block in copyBlockList)
                {
                    if (block.Item1 != null)
                    {
                        // ReplaceBlockByFBLocalLabel adds to replacedBlockIdList the ids of source
                        // blocks it changed, which are used to pick changedBlockIdList.
                        var replacedFBBlock = ReplaceBlockByFBLocalLabel(stGenerateFBData, block.Item1, variableParse, ref replacedBlockIdList);
                        var generateId = this.m_platformAdapter.GenerateId();
                        // 内部ユーザ文字列に置き換えられたブロックをStatementに変換
                        var statementStr = compileService.Translate(replacedFBBlock);
                        // ロックを無効化
                        ladderStorage.SetDiableDisalbeOnStraogeAfterEvent(true);
                        // ブロックをストレージに保存
                        var before = ldBody.InsertBlock(preId, generateId, block.Item2, false, true, -1, -1, false);
                        // ロックを戻す
                        ladderStorage.SetDiableDisalbeOnStraogeAfterEvent(false);
                        // The block is inserted empty first, then filled with the statement text
                        // and the source block's row count.
                        ldBody.UpdateBlock(generateId, statementStr, block.Item1.Dimension.RowSize, block.Item2, false, true);
                        // The index entry joins headerscript, the insert position, the new id and
                        // the statement with the model's delimiter. The position uses fixed
                        // digits, so 12.5 becomes "0000000012.50000000" in the invariant format.
                        ldBody.AddIndexing(LadderModel.headerscript + m_ladderViewModel.LadderModel.Delimit_Semi_Colon + before.Item2.ToString("0000000000.00000000", NumberFormat.DefaultInfo)
                                           + m_ladderViewModel.LadderModel.Delimit_Semi_Colon + generateId + m_ladderViewModel.LadderModel.Delimit_Semi_Colon + statementStr);
                        // The new id, not the source id, is recorded because the later cell update
                        // works on the FB's own blocks.
                        if (replacedBlockIdList.Contains(block.Item1.Id))
                        {
                            changedBlockIdList.Add(generateId);
                        }
                    }
                }
            }
            catch
            {
                // Any failure inside the loop shows one generic message and returns null; the
                // finally block still runs first.
                var la = new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_FAIL);
                LDEditorErrorMessage.ShowErrorMessage(la);
                return null;
            }
            finally
            {
                // ロックを戻す
                ladderStorage.SetDiableDisalbeOnStraogeAfterEvent(eventDisable);
                // Commit and Close run on every path, so blocks written before a failure are
                // committed as well.
                ldBody.Commit();
                ldBody.Close();
            }

            using (var platform = new PlatformAdapter(prjId))
            {
                if (changedBlockIdList.Count != 0)
                {
                    // Runs only after the body is committed, and only when at least one block was
                    // rewritten with local labels.
                    UpdateMCMCRCellForGenerateFB(prjId, platform, changedBlockIdList);
                }
            }
            // Brings back the window of the program being edited before the FB block is inserted
            // there.
            this.m_platformAdapter.ShowWindow(new ulong[] { new PouId(this.m_bodyId).ElementId });
            // ブロックを挿入
            var preblockId = copyPosTupleList[0].Item1;
            // Uses the first selected block's id as the insertion anchor, so copyPosTupleList must
            // hold at least one entry.
            var fbBlockId = InsertGeneratedFBBlock(fbPouId, fbInstanceName, preblockId, stGenerateFBData);
            return fbBlockId;
        }

        /// <summary>
        /// FB生成実行前のチェックを行い、チェックに使ったブロックを取得（FB生成の対象ブロック）
        /// チェックに成功したらtrue
        /// </summary>
        private bool CheckBlocksBeforeGenerateFB(List<Tuple<Id, List<GridPos>>> copyPosTupleList, ref List<Tuple<Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid, int>> copyBlockList, ref HashSet<Tuple<Variable, int, int>> variableList, ref List<String> outRangeCommandList)
        {
            // ビルトイン関数ではFB生成できない。 
            if (m_platformAdapter.IsFunPou(m_bodyId))
            {
                // FB生成できない旨通知する
                var la = new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_IN_FUN_PROGRAM);
                // Each early refusal shows its own message and returns false;
                // DoGenerateFBOperation then returns Stop without a second message.
                LDEditorErrorMessage.ShowErrorMessage(la);
                return false;
            }
            
            // SFC転送条件編集モードではFB生成できない。 
            if (m_platformAdapter.IsSFCTransitionMode())
            {
                // FB生成できない旨通知する
                var la = new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_IN_SFCTRANSITION);
                LDEditorErrorMessage.ShowErrorMessage(la);
                return false;
            }

            // 安全プログラムの場合はFB生成できない。
            if (m_platformAdapter.IsSafetyPou())
            {
                // FB生成できない旨通知する
                var la = new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_SAFETY_POU);
                LDEditorErrorMessage.ShowErrorMessage(la);
                return false;
            }

            // 生成元プログラムのコンパイルが未完了の場合、FB生成できない旨通知する。
            if (((ICompilableData)m_platformAdapter.GetLdBodyElement(m_bodyId)).CompiledFlag == false)
            {
                var la = new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_PROGRAM_NOT_COMPILED);
                LDEditorErrorMessage.ShowErrorMessage(la);
                return false;
            }

            using (EntityProvider ep = new EntityProvider())
            {
                ulong lablelId = m_platformAdapter.GetLocalLabelId(this.m_bodyId);
                var label = ep.FindElement(lablelId) as ILabelBase;
                if (label == null)
                {
                    // This exception is not caught here; in DoGenerateFBOperation it reaches the
                    // catch block and the result becomes SystemError.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // ラベルエディタの使用済の行数
                var using_count = label.GetEmptyRowNo();
                // 拡張を含めた使用可能最大行数
                var max_count = label.GetMaximumRowSize();
                // 使用済行数が最大行数を超えていたらエラー
                if (using_count > max_count)
                {
                    var la = new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_LOCALLABEL_OVER_COUNT);
                    LDEditorErrorMessage.ShowErrorMessage(la);
                    return false;
                }
            }

            // 選択されている各ブロックのチェック
            bool isEndBlock;
            // isEndBlock is used only when the block check fails, to choose between the two error
            // messages.
            bool result = CheckTargetBlockBeforeGenerateFB(copyPosTupleList, ref copyBlockList, ref variableList, ref outRangeCommandList, out isEndBlock);
            if (result == false)
            {
                // Both lists are cleared so that no partial selection is carried into generation.
                copyBlockList.Clear();
                variableList.Clear();

                var la = isEndBlock 
                    ? new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_END_BLOCK) 
                    : new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_NOT_TARGET_BLOCK);
                LDEditorErrorMessage.ShowErrorMessage(la);
            }

            return result;
        }

        #endregion
    }
}
